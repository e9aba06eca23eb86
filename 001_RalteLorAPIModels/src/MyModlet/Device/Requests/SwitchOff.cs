/*
 * Request to turn an appliance off: it holds an integer id under the JSON key id and an optional
 * cookie of string identifiers.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class SwitchOffCookie
    {
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("channelPosition")]
        public string ChannelPosition { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("modletId")]
        public string ModletId { get; set; }

        [JsonProperty("channelId")]
        public string ChannelId { get; set; }

    }

    public class SwitchOff
    {
        /// <summary>
        /// Serialized under id, not applianceId; it defaults to zero when the key is absent.
        /// </summary>
        [JsonProperty("id")]
        public int ApplianceId;

        /// <summary>
        /// Stays null when the cookie key is missing, since it is not marked required.
        /// </summary>
        [JsonProperty("cookie")]
        public SwitchOffCookie Cookie { get; set; }
    }
}
