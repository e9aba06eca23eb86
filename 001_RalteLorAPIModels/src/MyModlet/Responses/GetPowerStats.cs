using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Responses
{
    /// <summary>
    /// Power averages at three resolutions. Each is keyed by Unix seconds and holds milliwatt
    /// values, so for example 1500 means 1.5 W.
    /// </summary>
    public class GetPowerStats
    {
        /// <summary>
        /// Unix Timestamp Key is seconds, Value is Power in milliwatts
        /// </summary>
        [JsonProperty("minuteReadings")]
        public Dictionary<int, int> MinuteAvg;

        /// <summary>
        /// Unix Timestamp Key is seconds, Value is Power in milliwatts
        /// </summary>
        [JsonProperty("fifteenMinuteReadings")]
        public Dictionary<int, int> FifteenMinuteAvg;

        /// <summary>
        /// Unix Timestamp Key is seconds, Value is Power in milliwatts
        /// </summary>
        [JsonProperty("dailyReadings")]
        public Dictionary<int, int> DailyAvg;
    }
}
