using Newtonsoft.Json;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    /// <summary>
    /// Simple comprison model for unit testing of running avg calcs on streams
    /// </summary>
    public class CompareReadings
    {
        /// <summary>
        /// Epoch seconds value of reading timestamp
        /// </summary>
        [JsonProperty(PropertyName = "epochSeconds")]
        public int EpochSeconds { get; set; }

        /// <summary>
        /// Oracle Database query comparison value
        /// </summary>
        [JsonProperty(PropertyName = "runningN")]
        public int RunningN { get; set; }

        /// <summary>
        /// AWS N value from a Lamda query comparison value
        /// </summary>
        [JsonProperty(PropertyName = "statRunningN")]
        public int StatRunningN { get; set; }
    }
}
