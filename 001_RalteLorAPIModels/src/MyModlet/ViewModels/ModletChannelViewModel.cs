/*
 * JSON shape of one modlet channel with its optional device. The latest reading time is sent both
 * as an epoch number and as a DateTime.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System;

    public class ModletChannelViewModel
    {
        [JsonProperty("modletChannelId"), JsonRequired]
        public int ModletChannelId;

        [JsonProperty("channelPosition"), JsonRequired]
        public int ChannelPosition;

        /// <summary>
        /// Nullable, unlike the two required keys above.
        /// </summary>
        [JsonProperty("deviceId")]
        public int? DeviceId;
        
        [JsonProperty("deviceName")]
        public string DeviceName;

        [JsonProperty("latestEpochReadingTime")]
        public long LatestEpochReadingTime;

        [JsonProperty("latestReadingTime")]
        public DateTime LatestReadingTime;
    }
}
