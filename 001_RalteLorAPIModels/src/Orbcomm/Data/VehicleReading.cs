/*
 * Deserialization model for one vehicle reading. It is a flat header of vehicle, user, timestamp
 * and geofence, with four nested groups for charge, climate, drive and vehicle state. JSON keys
 * match the property names, with two exceptions: "Odometer" maps to OdometerReading, and
 * "MiledAddedRated" is spelled exactly as the data sends it. Nullable doubles keep a missing value
 * apart from 0. Plain doubles read 0 when their key is absent, and a JSON null there fails
 * deserialization.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Orbcomm.Data
{
    public class VehicleReading
    {
        [JsonProperty("VehicleId")]
        public string VehicleId { get; set; }
        [JsonProperty("VehicleName")]
        public string VehicleName { get; set; }
        [JsonProperty("Make")]
        public string Make { get; set; }
        [JsonProperty("Model")]
        public string Model { get; set; }
        [JsonProperty("UserId")]
        public string UserId { get; set; }
        /// <summary>
        /// Timestamp is a raw long, with no unit or epoch set by this model.
        /// </summary>
        [JsonProperty("Timestamp")]
        public long Timestamp { get; set; }
        [JsonProperty("GeofenceName")]
        public string GeofenceName { get; set; }
        [JsonProperty("GeofenceType")]
        public string GeofenceType { get; set; }

        /// <summary>
        /// Any nested group left out of the JSON stays null, so readers must check before going
        /// into it.
        /// </summary>
        [JsonProperty("ChargeState")]
        public VehicleChargeState ChargeState { get; set; }
        [JsonProperty("ClimateState")]
        public VehicleClimateState ClimateState { get; set; }
        [JsonProperty("DriveState")]
        public VehicleDriveState DriveState { get; set; }
        [JsonProperty("VehicleState")]
        public VehicleCurrentState VehicleState { get; set; }
    }

    public class VehicleChargeState
    {
        [JsonProperty("BatteryLevel")]
        public double BatteryLevel { get; set; }
        [JsonProperty("MilesAddedIdeal")]
        public double? MilesAddedIdeal { get; set; }
        /// <summary>
        /// The key must stay "MiledAddedRated" to match the incoming JSON, whatever the property is
        /// called.
        /// </summary>
        [JsonProperty("MiledAddedRated")]
        public double? MiledAddedRated { get; set; }
        [JsonProperty("ChargerActualCurrent")]
        public double? ChargerActualCurrent { get; set; }
        [JsonProperty("ChargerPilotCurrent")]
        public double? ChargerPilotCurrent { get; set; }
        [JsonProperty("ChargerPowerReported")]
        public double? ChargerPowerReported { get; set; }
        [JsonProperty("ChargerVoltage")]
        public double? ChargerVoltage { get; set; }
        [JsonProperty("ChargerPowerComputed")]
        public double? ChargerPowerComputed { get; set; }
        [JsonProperty("ChargerType")]
        public string ChargerType { get; set; }
        [JsonProperty("ChargingState")]
        public string ChargingState { get; set; }
        [JsonProperty("ChargingSession")]
        public string ChargingSession { get; set; }
        [JsonProperty("EnergyAdded")]
        public double? EnergyAdded { get; set; }
        /// <summary>
        /// The two battery ranges and the battery level are non-nullable, so every reading is
        /// expected to supply them.
        /// </summary>
        [JsonProperty("EstimatedBatteryRange")]
        public double EstimatedBatteryRange { get; set; }
        [JsonProperty("IdealBatteryRange")]
        public double IdealBatteryRange { get; set; }
    }

    public class VehicleClimateState
    {
        [JsonProperty("InsideTemperature")]
        public double InsideTemperature { get; set; }
        [JsonProperty("OutsideTemperature")]
        public double OutsideTemperature { get; set; }
    }

    public class VehicleDriveState
    {
        [JsonProperty("Power")]
        public double Power { get; set; }
        [JsonProperty("ShiftState")]
        public string ShiftState { get; set; }
        /// <summary>
        /// Speed is nullable while Power is not, so a missing speed reads as null but a missing
        /// power reads as 0.
        /// </summary>
        [JsonProperty("Speed")]
        public double? Speed { get; set; }
        [JsonProperty("DrivingSession")]
        public string DrivingSession { get; set; }
        [JsonProperty("EnergyConsumed")]
        public double? EnergyConsumed { get; set; }
    }

    public class VehicleCurrentState
    {
        [JsonProperty("SoftwareVersion")]
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// The JSON key "Odometer" is mapped onto OdometerReading here.
        /// </summary>
        [JsonProperty("Odometer")]
        public double OdometerReading { get; set; }
    }
}
