/*
 * Modlet-saved request body carrying a user id, a dongle MAC string and an integer message type as
 * JSON.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Requests
{
    public class ModletSaved
    {
        [JsonProperty("userId")]
        public int UserId;

        [JsonProperty("dongleMac")]
        public string DongleMac;
        
        [JsonProperty("messageType")]
        public int MessageType;
    }
}
