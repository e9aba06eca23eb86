using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics {
    /// <summary>
    /// Counts plus yield. A missing value deserializes as 0.
    /// </summary>
    public class UserDRStats {
        [JsonProperty("totalUsers")]
        public int TotalUsers { get; set; }

        [JsonProperty("totalACs")]
        public int TotalACs { get; set; }

        [JsonProperty("totalAcModels")]
        public int TotalAcModels { get; set; }

        /// <summary>
        /// The C# name ValidAcModels serializes as "totalValidAcModels".
        /// </summary>
        [JsonProperty("totalValidAcModels")]
        public int ValidAcModels { get; set; }

        /// <summary>
        /// This is a ratio of valid ac models divided by total units which are approved for load shed
        /// </summary>
        [JsonProperty("yield")]
        public double Yield { get; set; }
    }
}
