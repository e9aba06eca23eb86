using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Requests {
    /// <summary>
    /// All three members are required, with the same interval rules as
    /// GetPowerReadingsByMacAddress.
    /// </summary>
    public class GetPowerReadings {
        [JsonProperty("startDateUTC"), JsonRequired]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC"), JsonRequired]
        public DateTime EndDateUTC { get; set; }

        /// <summary>
        /// The time in minutes required to retreive the data. e.g. TimeInterval = 60 will give hourly
        /// data. TimeInterval = 24 * 60 will give 1 day data. 
        /// IMPORTANT: The data comes with aggregate of power and thus summed.
        /// e.g. For 1 hourly data, endDateUTC - startDateUTC = 1 hour.
        /// If you need data only for the requested period, then pass endDateUTC = EndDateUTC - TimeIntervalInMinutes 
        /// </summary>
        [JsonProperty("timeIntervalInMinutes"), JsonRequired]
        public int TimeIntervalInMinutes { get; set; }
    }
}
