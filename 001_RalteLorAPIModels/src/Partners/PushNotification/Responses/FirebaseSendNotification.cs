/*
 * Response carrying integer success and failure counts, the same pair of fields as the Firebase
 * SendNotification reply.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.PushNotification.Responses
{
    public class FirebaseSendNotification : APIResponse
    {
        [JsonProperty("success")]
        public int Success { get; set; }
        
        [JsonProperty("failure")]
        public int Failure { get; set; }
    }
}
