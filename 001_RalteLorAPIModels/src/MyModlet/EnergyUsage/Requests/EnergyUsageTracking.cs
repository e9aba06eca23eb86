/*
 * UTC date range for usage tracking; a missing endDateUTC fails deserialization, while a missing
 * start stays DateTime.MinValue.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Requests {
    public class EnergyUsageTracking {
        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC"), JsonRequired]
        public DateTime EndDateUTC { get; set; }
    }
}
