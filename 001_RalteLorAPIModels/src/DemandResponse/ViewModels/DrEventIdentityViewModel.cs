/*
 * Pairs an event id with a load type string, using the keys eventId and loadType.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DrEventIdentityViewModel
    {
        [JsonProperty("eventId")]
        public int EventId { get; set; }
        [JsonProperty("loadType")]
        public string LoadType { get; set; }
    }
}
