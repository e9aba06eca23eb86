/*
 * Per-user, per-channel model inputs: email, zip code and MAC address, an AC power limit, two
 * indoor temperature figures, and alpha, beta and optional intercept values.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.DarkSkyAPI
{
    public class MinutelyForecast
    {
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
        public double IndoorTempUpperLimit { get; set; }

        /// <summary>
        /// An integer, unlike the upper limit, so fractional temperatures cannot be held here.
        /// </summary>
        [JsonProperty("latestIndoorTemp")]
        public int LatestIndoorTemp { get; set; }

        [JsonProperty("alpha")]
        public double Alpha { get; set; }

        [JsonProperty("beta")]
        public double Beta { get; set; }

        /// <summary>
        /// Nullable, so a missing or null intercept stays null instead of reading as zero.
        /// </summary>
        [JsonProperty("intercept")]
        public double? Intercept { get; set; }

    }
}
