/*
 * Request body naming a dongle by MAC, serialized under the JSON key dongleMac.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Requests
{
    public class GetAllDemandResponseEvents
    {
        [JsonProperty("dongleMac")]
        public string DongleMac { get; set; }

    }
}
