/*
 * Appliance id and status are public. Time is private, yet its JsonProperty attribute lets
 * Newtonsoft.Json still fill it.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.GE.Subscription
{
    public class GEPresenceItem
    {
        [JsonProperty("applianceId")]
        public string ApplianceId { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("time")]
        private DateTime Time { get; set; }
    }
}
