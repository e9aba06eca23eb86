/*
 * Network-open-confirm request body; the JsonProperty names fix the wire keys, so renaming the C#
 * fields leaves the JSON unchanged.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Requests
{
    public class NetworkOpenConfirm
    {
        [JsonProperty("userId")]
        public int UserId;

        [JsonProperty("dongleMac")]
        public string DongleMac;
        
        [JsonProperty("messageType")]
        public int MessageType;
    }
}
