/*
 * Holds only the status string for a subscription request.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Subscription.Responses
{
    public class CreateSubscription
    {
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
