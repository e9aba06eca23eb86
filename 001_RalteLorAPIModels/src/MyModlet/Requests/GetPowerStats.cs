using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Requests
{
    /// <summary>
    /// The power statistics query; all three fields must appear in the JSON.
    /// </summary>
    public class GetPowerStats
    {
        /// <summary>
        /// Start date in UTC
        /// Date-time in ISO: 2015-09-02T15:43:34.822Z
        /// </summary>
        [JsonProperty("startDateUTC")]
        [JsonRequired]
        public DateTime StartDateUTC { get; set; }
        /// <summary>
        /// End date in UTC
        /// Date-time in ISO: 2015-09-02T15:43:34.822Z
        /// </summary>
        [JsonProperty("endDateUTC")]
        [JsonRequired]
        public DateTime EndDateUTC { get; set; }
        /// <summary>
        /// 1 - 1440 values supported.
        /// </summary>
        [JsonProperty("timeIntervalInMinutes")]
        [JsonRequired]
        public int TimeIntervalInMinutes { get; set; }
    }
}
