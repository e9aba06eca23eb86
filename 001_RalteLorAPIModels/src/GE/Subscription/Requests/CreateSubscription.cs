/*
 * Subscription request naming a user, a resource and a callback URL, with user and verify tokens.
 * ttl is an int that is sent as 0 unless set, and kind is free text.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Subscription.Requests
{
    public class CreateSubscription
    {
        [JsonProperty("kind")]
        public string Kind { get; set; }

        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("resource")]
        public string Resource { get; set; }

        [JsonProperty("callbackUrl")]
        public string CallBackUrl { get; set; }

        [JsonProperty("userToken")]
        public string UserToken { get; set; }

        [JsonProperty("verifyToken")]
        public string VerifyToken { get; set; }

        [JsonProperty("ttl")]
        public int TTL { get; set; }
    }
}
