using Newtonsoft.Json;

namespace RalteLor.API.Models.Dalbera.ViewModels
{
    /// <summary>
    /// Describes what Dalbera Modlets are associated with the a user.
    /// </summary>
    public class DeviceResult
    {
        /// <summary>
        /// The key is "dalberaAccount" while the property is Email; keep both as they are.
        /// </summary>
        [JsonProperty("dalberaAccount")]
        public string Email { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("name")]
        public string DeviceName { get; set; }

        /// <summary>
        /// Whether the device currently reports as online.
        /// </summary>
        [JsonProperty("onlineStatus")]
        public bool OnlineStatus { get; set; }
    }
}
