/*
 * Shares resource, callbackUrl, userToken and verifyToken with the CreateSubscription request and
 * adds subscriptionId, plus the GEAPIResponse error fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Common
{
    public class GESubscription : GEAPIResponse
    {
        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }

        [JsonProperty("resource")]
        public string Resource { get; set; }

        /// <summary>
        /// The JSON key is callbackUrl. The C# name differs only in case.
        /// </summary>
        [JsonProperty("callbackUrl")]
        public string CallBackUrl { get; set; }

        [JsonProperty("userToken")]
        public string UserToken { get; set; }

        [JsonProperty("verifyToken")]
        public string VerifyToken { get; set; }
    }
}
