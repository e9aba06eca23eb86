/*
 * Response to storing a token, returning an integer id.
 */
using RalteLor.API.Models.Common.Responses;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.Responses
{
    public class StoreUserToken : APIResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
