/*
 * Response returning charging samples for a vehicle and user, echoing both identifiers above the
 * list of data points.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Responses
{
    public class GetChargingData : APIResponse
    {
        [JsonProperty("vehicleId")]
        public string VehicleId { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }


        [JsonProperty("data")]
        public List<ChargingDataPoint> DataPoints { get; set; }

    }

    /// <summary>
    /// One charging sample.
    /// </summary>
    public class ChargingDataPoint {
        /// <summary>
        /// The time is kept as a string, so consumers must parse it themselves; power and energy
        /// are nullable to allow missing values.
        /// </summary>
        [JsonProperty("epochSecondsUTC")]
        public string EpochSecondsUTC { get; set; }

        [JsonProperty("power")]
        public double? Power { get; set; }

        [JsonProperty("energy")]
        public double? Energy { get; set; }

        [JsonProperty("chargerType")]
        public string ChargerType { get; set; }
    }
}
