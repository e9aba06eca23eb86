/*
 * Last reading time per device MAC and optional channel; a missing lastReadingTime deserializes to
 * DateTime.MinValue, since the field is non-nullable.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.MyModlet.ViewModels
{
    public class DeviceLastReadingTimeViewModel
    {
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
        [JsonProperty("channelPosition")]
        public int? ChannelPosition { get; set; }
        [JsonProperty("lastReadingTime")]
        public DateTime LastReadingTime { get; set; }
    }
}
