/*
 * User info lookup request body carrying one dongle MAC under dongleMac.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Requests
{
    public class GetUserInfoForDongleByMac
    {
        [JsonProperty("dongleMac")]
        public string DongleMac { get; set; }
    }
}
