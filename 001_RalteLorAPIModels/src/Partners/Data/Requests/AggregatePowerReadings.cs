/*
 * Request for power readings aggregated over a UTC date range at a fixed interval. It has separate
 * parameter groups for device, electric vehicle and solar sources. The device group is bound to
 * the JSON key "deviceParameters", although its C# type is ModletParameters.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.Partners.Data.Requests
{
    public class AggregatePowerReadings
    {
        [JsonProperty("deviceParameters")]
        public ModletParameters ModletParameters;

        [JsonProperty("electricVehicleParameters")]
        public ElectricVehicleParameters ElectricVehicleParameters;

        [JsonProperty("solarEnergyParameters")]
        public SolarEnergyParameters SolarEnergyParameters;

        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        /// <summary>
        /// The interval is a plain int in minutes, with no bound set by the model.
        /// </summary>
        [JsonProperty("timeIntervalInMinutes")]
        public int TimeIntervalInMinutes { get; set; }
    }

    public class ModletParameters
    {
        [JsonProperty("email")]
        public string Email { get; set; }
    }

    public class ElectricVehicleParameters
    {
        [JsonProperty("vehicleId")]
        public string VehicleId { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }
    }

    /// <summary>
    /// Solar parameters have no members, so this JSON object carries no values.
    /// </summary>
    public class SolarEnergyParameters { }
}
