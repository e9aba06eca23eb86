/*
 * Flat JSON shape of one device with its modlet, channel position and location. Those ids are
 * nullable, so each may be sent as null.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System;

    public class DeviceViewModel
    {
        [JsonProperty("deviceId")]
        public int DeviceId { get; set; }

        [JsonProperty("deviceName")]
        public string DeviceName { get; set; }

        [JsonProperty("modletId")]
        public int? ModletId { get; set; }

        [JsonProperty("modletName")]
        public string ModletName { get; set; }

        [JsonProperty("channelPosition")]
        public int? ChannelPosition { get; set; }

        [JsonProperty("locationId")]
        public int? LocationId { get; set; }

        [JsonProperty("locationName")]
        public string LocationName { get; set; }

        [JsonProperty("brandName")]
        public string BrandName { get; set; }

        [JsonProperty("modelName")]
        public string ModelName { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("lastReadingTime")]
        public DateTime LastReadingTime { get; set; }

        /// <summary>
        /// Nullable, unlike LastReadingTime, which as a plain DateTime always serializes a value.
        /// </summary>
        [JsonProperty("isOn")]
        public bool? IsOn { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
    }
}
