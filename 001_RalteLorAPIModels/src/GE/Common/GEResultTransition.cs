/*
 * Transition callback payload sharing the token, resource and subscription fields with the other
 * callback types, with its item read as a GEResultTransitionItem.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;
using RalteLor.API.Models.GE.Subscription;

namespace RalteLor.API.Models.GE.Common
{
    public class GEResultTransition : GEAPIResponse
    {
        [JsonProperty("verifyToken")]
        public string VerifyToken { get; set; }

        [JsonProperty("userToken")]
        public string UserToken { get; set; }

        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }

        [JsonProperty("resource")]
        public string Resource { get; set; }

        /// <summary>
        /// Exposed as Result, although the JSON key is item.
        /// </summary>
        [JsonProperty("item")]
        public GEResultTransitionItem Result { get; set; }
    }
}
