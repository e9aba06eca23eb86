/*
 * Response for aggregated power readings. It holds an aggregate series, an electric-vehicle
 * series, a solar series and the device readings, which reuse the GetPowerReadings response from
 * EnergyUsage.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;

namespace RalteLor.API.Models.Partners.Data.Responses
{
    public class AggregatePowerReadings : APIResponse
    {
        [JsonProperty("aggregatedData")]
        public List<AggregateDataPoint> AggregateDataPoints { get; set; }

        [JsonProperty("evData")]
        public List<ElectricVehicleDataPoint> ElectricVehicleDataPoints { get; set; }

        /// <summary>
        /// The device data is a whole nested GetPowerReadings response, not a list of points.
        /// </summary>
        [JsonProperty("mmData")]
        public GetPowerReadings MyModletDataPoints { get; set; }

        [JsonProperty("solarData")]
        public List<SolarEnergyDataPoint> SolarEnergyDataPoints { get; set; }
    }

    public class AggregateDataPoint
    {
        /// <summary>
        /// The epoch seconds are carried as a string, so consumers must parse them.
        /// </summary>
        [JsonProperty("epochSecondsUTC")]
        public string EpochSecondsUTC { get; set; }

        /// <summary>
        /// A nullable power lets a point with no value be told apart from a reading of 0.
        /// </summary>
        [JsonProperty("power")]
        public double? Power { get; set; }
    }

    public class ElectricVehicleDataPoint
    {
        [JsonProperty("epochSecondsUTC")]
        public string EpochSecondsUTC { get; set; }

        [JsonProperty("power")]
        public double? Power { get; set; }
    }

    /// <summary>
    /// Solar points have no members, so each serializes as an empty object.
    /// </summary>
    public class SolarEnergyDataPoint
    {
    }
}
