/*
 * Holds an empty response type and a small JSON record that pairs a dongle MAC with a user email.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.Responses
{
    using RalteLor.API.Models.Common.Responses;
    using Newtonsoft.Json;

    public class ShowDiscoveredDevicesByDongleMac : APIResponse
    {}

    public class DiscoveredDevice
    {
        [JsonProperty("dongleMac")]
        public string DongleMac { get; set; }
        [JsonProperty("userEmail")]
        public string UserEmail { get; set; }
    }
}
