/*
 * One AC unit's fitted model: the user's email and zip code, MAC address and channel, maximum
 * power, upper indoor temperature limit and latest indoor reading, and the alpha, beta and
 * intercept values.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics  {
 public class UserAcModel {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("channelPosition")]
        public int ChannelPosition { get; set; }

        [JsonProperty("maxAcPower")]
        public int MaxAcPower { get; set; }

        [JsonProperty("indoorTempUpperLimit")]
        public double IndoorTempUpperLimit{ get; set; }

        /// <summary>
        /// An int, while IndoorTempUpperLimit is a double.
        /// </summary>
        [JsonProperty("latestIndoorTemp")]
        public int LatestIndoorTemp { get; set; }

        [JsonProperty("alpha")]
        public double Alpha { get; set; }

        [JsonProperty("beta")]
        public double Beta { get; set; }

        /// <summary>
        /// Nullable, so an absent or null intercept stays null and can be told apart from a value
        /// of 0.
        /// </summary>
        [JsonProperty("intercept")]
        public double? Intercept { get; set; }
    }
}
