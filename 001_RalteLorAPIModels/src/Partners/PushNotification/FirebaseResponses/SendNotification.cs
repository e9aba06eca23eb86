/*
 * Firebase reply to a send, holding integer success and failure counts.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.FirebaseResponses
{
    public class SendNotification
    {
        [JsonProperty("success")]
        public int Success { get; set; }
        
        [JsonProperty("failure")]
        public int Failure { get; set; }
    }
}
