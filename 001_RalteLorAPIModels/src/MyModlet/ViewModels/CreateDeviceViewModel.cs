/*
 * Device creation payload. ModletId and ChannelPosition are nullable, so absent keys stay null and
 * remain distinguishable from 0; Type is free text with no enum behind it here.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ViewModels
{
    public class CreateDeviceViewModel
    {
        [JsonProperty("deviceName")]
        public string DeviceName { get; set; }

        [JsonProperty("modletId")]
        public int? ModletId { get; set; }

        [JsonProperty("channelPosition")]
        public int? ChannelPosition { get; set; }

        [JsonProperty("brandName")]
        public string BrandName { get; set; }

        [JsonProperty("modelName")]
        public string ModelName { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
