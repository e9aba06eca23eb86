/*
 * Event callback payload: subscription id, resource, and the user and verify tokens, plus one
 * GEEvent item and a list of GEResult entries, on top of GEAPIResponse.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;
using RalteLor.API.Models.GE.Subscription;
using System.Collections.Generic;

namespace RalteLor.API.Models.GE.Common
{
    public class GEResultEvent : GEAPIResponse
    {
        [JsonProperty("resource")]
        public string Resource { get; set; }

        [JsonProperty("verifyToken")]
        public string VerifyToken { get; set; }

        [JsonProperty("userToken")]
        public string UserToken { get; set; }

        [JsonProperty("item")]
        public GEEvent Item { get; set; }

        /// <summary>
        /// Null when the payload has no results key.
        /// </summary>
        [JsonProperty("results")]
        public List<GEResult> Results { get; set; }

        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }
        
    }
}
