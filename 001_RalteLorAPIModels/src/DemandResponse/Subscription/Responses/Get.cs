/*
 * Response describing one subscription: its id, resource, callback URL, user and verify tokens,
 * and a ttl value, each mapped to a camelCase key on top of GEAPIResponse.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.Subscription.Responses
{
    public class Get : GEAPIResponse
    {
        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }
        [JsonProperty("resource")]
        public string Resource { get; set; }
        [JsonProperty("callbackUrl")]
        public string CallbackUrl { get; set; }
        [JsonProperty("userToken")]
        public string UserToken { get; set; }
        [JsonProperty("verifyToken")]
        public string VerifyToken { get; set; }
        /// <summary>
        /// Ttl is a non-nullable int, so a missing ttl key reads as 0.
        /// </summary>
        [JsonProperty("ttl")]
        public int Ttl { get; set; }
    }
}
