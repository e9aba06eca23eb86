/*
 * AC settings request body identifying the dongle by its MAC string.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Requests
{
    public class GetUserACSettings
    {
        [JsonProperty("dongleMac")]
        public string DongleMac { get; set; }
    }
}
