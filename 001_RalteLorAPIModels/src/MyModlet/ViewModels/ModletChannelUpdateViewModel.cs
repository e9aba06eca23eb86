/*
 * Request shape for changing one modlet channel. Channel id and position must be present, while
 * the device id may be null and the name may be omitted.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;

    public class ModletChannelUpdateViewModel
    {
        [JsonProperty("modletChannelId"), JsonRequired]
        public int ModletChannelId;

        [JsonProperty("channelPosition"), JsonRequired]
        public int ChannelPosition;

        [JsonProperty("deviceId")]
        public int? DeviceId;
        
        [JsonProperty("deviceName")]
        public string DeviceName;

    }
}
