/*
 * Abstract base for the vendor events: an id, the first start and end times as DateTime values
 * named for UTC, and a test flag.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.DemandResponse.ObjectModels
{
    public abstract class BaseDREvent
    {
        [JsonProperty("eventId")]
        public int EventId { get; set; }
        [JsonProperty("firstStartUTC")]
        public DateTime FirstStartUTC { get; set; }
        [JsonProperty("firstEndUTC")]
        public DateTime FirstEndUTC { get; set; }
        [JsonProperty("isTest")]
        public bool IsTest { get; set; }
    }
}
