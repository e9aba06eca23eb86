/*
 * A DR signal for one AC channel and one time period; it has the same fields as
 * UserDRCyclingSignal plus PredictedPower, so each entry also carries a power forecast.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics {
    public class UserDRSignal {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("channelPosition")]
        public int ChannelPosition { get; set; }

        /// <summary>
        /// An integer period, not a timestamp.
        /// </summary>
        [JsonProperty("timePeriod")]
        public int TimePeriod { get; set; }

        [JsonProperty("signal")]
        public double Signal { get; set; }

        [JsonProperty("predictedTemp")]
        public double PredictedTemp { get; set; }

        [JsonProperty("predictedPower")]
        public double PredictedPower { get; set; }
    }
}
