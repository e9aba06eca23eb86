/*
 * Presence callback payload with the same token, resource and subscription fields as
 * GEResultEvent. Its item is a GEPresenceItem, and it has no results list.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;
using RalteLor.API.Models.GE.Subscription;

namespace RalteLor.API.Models.GE.Common
{
    public class GEResultPresence : GEAPIResponse
    {
        [JsonProperty("verifyToken")]
        public string VerifyToken { get; set; }

        [JsonProperty("userToken")]
        public string UserToken { get; set; }

        [JsonProperty("resource")]
        public string Resource { get; set; }

        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }

        [JsonProperty("item")]
        public GEPresenceItem Item { get; set; }
    }
}
