/*
 * Request identifying a device by MAC address, sent as macAddress along with the APIRequest base
 * members.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.User.Requests
{
    public class RegisterForDR : APIRequest
    {
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
    }
}
