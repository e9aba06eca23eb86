/*
 * Item of an event callback: an appliance id, an event name and a time parsed into a DateTime.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.GE.Subscription
{
    public class GEEvent
    {
        [JsonProperty("applianceId")]
        public string ApplianceId { get; set; }
        [JsonProperty("event")]
        public string Event { get; set; }
        [JsonProperty("time")]
        public DateTime Time { get; set; }
    }
}
