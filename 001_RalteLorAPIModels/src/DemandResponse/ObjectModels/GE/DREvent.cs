/*
 * GE event built on BaseDREvent. It adds a string event id, a name, a start flag and a creation
 * time as public fields, then a message, a mode, a group, a temperature and flags for offset and
 * cycling. EventTemperature is nullable, so a missing value stays null rather than 0.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.GE
{
    public class DREvent : BaseDREvent
    {
        [JsonProperty("eventStringId")]
        public string EventStringId;
        [JsonProperty("eventName")]
        public string EventName;
        [JsonProperty("hasStarted")]
        public bool HadStarted;
        [JsonProperty("createdAt")]
        public DateTime CreatedAt;
        [JsonProperty("message")]
        public DRMessage Message { get; set; }
        [JsonProperty("mode")]
        public string Mode { get; set; }
        [JsonProperty("group")]
        public DRGroup Group { get; set; }
        [JsonProperty("eventTemperature")]
        public int? EventTemperature { get; set; }
        [JsonProperty("isOffset")]
        public bool IsOffset { get; set; }
        [JsonProperty("isCycling")]
        public bool IsCycling { get; set; }
    }
}
