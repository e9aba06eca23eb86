/*
 * Request storing a push token against a user's email.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.PushNotification.Requests
{
    public class StoreUserToken
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
