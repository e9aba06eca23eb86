/*
 * One cycling signal for a single AC channel, identified by email, MAC address and channel
 * position, for one integer time period, with the temperature predicted under that signal.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics {
    public class UserDRCyclingSignal {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("channelPosition")]
        public int ChannelPosition { get; set; }

        [JsonProperty("timePeriod")]
        public int TimePeriod { get; set; }

        [JsonProperty("signal")]
        public double Signal { get; set; }

        [JsonProperty("predictedTemp")]
        public double PredictedTemp { get; set; }
    }
}
