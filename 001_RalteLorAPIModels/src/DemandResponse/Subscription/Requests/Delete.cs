/*
 * Request body naming one subscription by its id, sent under the key subscriptionId along with the
 * APIRequest base members.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Subscription.Requests
{
    public class Delete : APIRequest
    {
        [JsonProperty("subscriptionId")]
        public string SubscriptionId { get; set; }
    }
}
