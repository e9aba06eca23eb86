/*
 * Models one vehicle telemetry sample read from JSON, with helpers to deduplicate and time-order
 * such samples. The Fields class returns name strings that are separate from the camelCase JSON
 * names on the sample's properties. The equality comparer keys a sample on user, vehicle and epoch
 * millisecond. The comparer orders by epoch alone, so two samples from different vehicles at the
 * same millisecond compare as 0 but are not equal.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    public static class OrbcommEvDataSampleFields
    {
        /// <summary>
        /// EpochMilliseconds and Epoch both return "Epoch", so either property yields the same
        /// string.
        /// </summary>
        public static string EpochMilliseconds { get { return "Epoch"; } }
        public static string UserId { get { return "UserId"; } }
        public static string VehicleId { get { return "VehicleId"; } }
        public static string BatteryLevel { get { return "BatteryLevel"; } }
        public static string ChargerActualCurrent { get { return "ChargerActualCurrent"; } }
        public static string ChargerPilotCurrent { get { return "ChargerPilotCurrent"; } }
        public static string ChargerPowerComputed { get { return "ChargerPowerComputed"; } }
        public static string ChargerPowerReported { get { return "ChargerPowerReported"; } }
        public static string ChargerType { get { return "ChargerType"; } }
        public static string ChargerVoltage { get { return "ChargerVoltage"; } }
        public static string ChargingState { get { return "ChargingState"; } }
        public static string ChargingSession { get { return "ChargingSession"; } }
        public static string DrivingSession { get { return "DrivingSession"; } }
        public static string EnergyAdded { get { return "EnergyAdded"; } }
        public static string EnergyConsumed { get { return "EnergyConsumed"; } }
        public static string Epoch { get { return "Epoch"; } }
        public static string EstimatedBatteryRange { get { return "EstimatedBatteryRange"; } }
        public static string GeofenceName { get { return "GeofenceName"; } }
        public static string GeofenceType { get { return "GeofenceType"; } }
        public static string IdealBatteryRange { get { return "IdealBatteryRange"; } }
        public static string InsideTemperature { get { return "InsideTemperature"; } }
        public static string Make { get { return "Make"; } }
        public static string MilesAddedIdeal { get { return "MilesAddedIdeal"; } }
        public static string MilesAddedRated { get { return "MilesAddedRated"; } }
        public static string Model { get { return "Model"; } }
        public static string Odometer { get { return "Odometer"; } }
        public static string OutsideTemperature { get { return "OutsideTemperature"; } }
        public static string Power { get { return "Power"; } }
        public static string ShiftState { get { return "ShiftState"; } }
        public static string SoftwareVersion { get { return "SoftwareVersion"; } }
        public static string Speed { get { return "Speed"; } }
        public static string UserVehicleEpoch { get { return "UserVehicleEpoch"; } }
        public static string VehicleName { get { return "VehicleName"; } }
    }

    /// <summary>
    /// Members typed double? stay null when the JSON omits them or sends null; plain double members
    /// fall back to 0 when omitted, and Json.NET rejects a JSON null for them by default.
    /// </summary>
    public class OrbcommEvDataSample : IOrbcommEvDataSample
    {
        /// <summary>
        /// These JSON names differ from the strings in the Fields class above, for instance
        /// "epochMillisecondsUTC" here against "Epoch" there.
        /// </summary>
        [JsonProperty("vehicleId")]
        public string VehicleId { get; set; }

        [JsonProperty("vehicleName")]
        public string VehicleName { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Both comparers below key on this value; if the JSON omits it, it stays 0 and so sorts
        /// before any positive time.
        /// </summary>
        [JsonProperty("epochMillisecondsUTC")]
        public long EpochMillisecondsUTC { get; set; }

        [JsonProperty("geofenceName")]
        public string GeofenceName { get; set; }

        [JsonProperty("geofenceType")]
        public string GeofenceType { get; set; }

        [JsonProperty("batteryLevel")]
        public double BatteryLevel { get; set; }

        [JsonProperty("milesAddedIdeal")]
        public double? MilesAddedIdeal { get; set; }

        [JsonProperty("milesAddedRated")]
        public double? MilesAddedRated { get; set; }

        [JsonProperty("chargerActualCurrent")]
        public double? ChargerActualCurrent { get; set; }

        [JsonProperty("chargerPilotCurrent")]
        public double? ChargerPilotCurrent { get; set; }

        [JsonProperty("chargerPowerReported")]
        public double? ChargerPowerReported { get; set; }

        [JsonProperty("chargerVoltage")]
        public double? ChargerVoltage { get; set; }

        [JsonProperty("chargerPowerComputed")]
        public double? ChargerPowerComputed { get; set; }

        [JsonProperty("chargerType")]
        public string ChargerType { get; set; }

        [JsonProperty("chargingState")]
        public string ChargingState { get; set; }

        [JsonProperty("chargingSession")]
        public string ChargingSession { get; set; }

        [JsonProperty("energyAdded")]
        public double? EnergyAdded { get; set; }

        [JsonProperty("estimatedBatteryRange")]
        public double EstimatedBatteryRange { get; set; }

        [JsonProperty("idealBatteryRange")]
        public double IdealBatteryRange { get; set; }

        [JsonProperty("insideTemperature")]
        public double InsideTemperature { get; set; }

        [JsonProperty("outsideTemperature")]
        public double OutsideTemperature { get; set; }

        [JsonProperty("power")]
        public double Power { get; set; }

        [JsonProperty("shiftState")]
        public string ShiftState { get; set; }

        [JsonProperty("speed")]
        public double? Speed { get; set; }

        [JsonProperty("drivingSession")]
        public string DrivingSession { get; set; }

        [JsonProperty("energyConsumed")]
        public double? EnergyConsumed { get; set; }

        [JsonProperty("softwareVersion")]
        public string SoftwareVersion { get; set; }

        [JsonProperty("odometer")]
        public double Odometer { get; set; }
    }

    public class OrbcommEvDataSampleEqualityComparer : IEqualityComparer<OrbcommEvDataSample>
    {
        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise all three key fields must match,
        /// where == on strings is ordinal and counts two null ids as equal. Every other member,
        /// such as Power or BatteryLevel, is ignored, so a repeat of a sample carrying different
        /// values still counts as the same sample.
        /// </summary>
        public bool Equals(OrbcommEvDataSample r1, OrbcommEvDataSample r2)
        {
            if (r1 == null && r2 == null)
                return true;

            if (r1 == null || r2 == null)
                return false;

            if (
                (r1.UserId == r2.UserId) &&
                (r1.VehicleId == r2.VehicleId) &&
                (r1.EpochMillisecondsUTC == r2.EpochMillisecondsUTC)
                )
            {
                return true;
            }

            return false;
        }

        public int GetHashCode(OrbcommEvDataSample r)
        {
            // Example: UserId "7", VehicleId "9" and epoch 1000 hash the string "7_9_1000". A null
            // id concatenates as empty text, but a null r throws. Splits such as "a_b"+"c" and
            // "a"+"b_c" build the same text, which only makes their hashes collide and does not
            // make the samples equal.
            return (r.UserId + "_" + r.VehicleId + "_" + r.EpochMillisecondsUTC.ToString()).GetHashCode();
        }
    }

    public class OrbcommEvDataSampleComparer : IComparer<OrbcommEvDataSample>
    {
        /// <summary>
        /// Nulls sort before any sample; after that only EpochMillisecondsUTC decides, using
        /// explicit comparisons, so large gaps between long values cannot overflow the int result.
        /// </summary>
        public int Compare(OrbcommEvDataSample r1, OrbcommEvDataSample r2)
        {
            if (r1 == null && r2 == null)
                return 0;

            if (r1 == null)
                return -1;

            if (r2 == null)
                return 1;

            // Example: 1000 against 2000 gives -1, and 2000 against 1000 gives 1. Equal times give
            // 0 even across users or vehicles, and an unstable sort such as List.Sort may reorder
            // those samples.
            if (r1.EpochMillisecondsUTC == r2.EpochMillisecondsUTC)
            {
                return 0;
            }
            else if (r1.EpochMillisecondsUTC < r2.EpochMillisecondsUTC)
            {
                return -1;
            }

            return 1;
        }
    }
}
