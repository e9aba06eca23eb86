/*
 * Request carrying two handles under the short keys mmHandle and rHandle; neither key is required.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Account.Requests
{
    public class RetrieveToken
    {
        [JsonProperty("mmHandle")]
        public string MyModletHandle { get; set; }

        [JsonProperty("rHandle")]
        public string RewardsHandle { get; set; }
    }
}
