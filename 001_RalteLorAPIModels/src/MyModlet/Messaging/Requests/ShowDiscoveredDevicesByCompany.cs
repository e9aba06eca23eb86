/*
 * Discovered devices request body filtered by a client key, under the JSON key clientKey.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Requests
{
    public class ShowDiscoveredDevicesByCompany
    {
        [JsonProperty("clientKey")]
        public string ClientKey { get; set; }
    }
}
