/*
 * Response to creating a Firebase group, returning an integer id.
 */
using RalteLor.API.Models.Common.Responses;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.Responses
{
    public class FirebaseGroupCreate : APIResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
