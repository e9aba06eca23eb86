/*
 * Response carrying only a status string read from the key status.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.Subscription.Responses
{
    public class Create
    {
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
