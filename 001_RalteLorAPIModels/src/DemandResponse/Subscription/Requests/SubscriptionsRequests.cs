/*
 * Subscription requests that derive from APIRequest. The listing request adds no fields of its
 * own, while the create request names a GE subscription type, a callback URL and a device id.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.Common;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Subscription.Requests
{
    public class GetAll : APIRequest
    {
        public GetAll() { }
    }
    public class Create : APIRequest
    {
        /// <summary>
        /// Serialized under the key geSubscriptionType rather than the property name.
        /// </summary>
        [JsonProperty("geSubscriptionType")]
        public GESubscriptionType SubscriptionType { get; set; }
        [JsonProperty("callbackUrl")]
        public string CallbackUrl { get; set; }
        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }
    }
}
