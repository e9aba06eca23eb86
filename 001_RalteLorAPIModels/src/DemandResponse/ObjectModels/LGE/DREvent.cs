/*
 * LGE event built on BaseDREvent, with the same public fields, message, group and flags as the GE
 * event. It has no mode, but adds integer maximum and minimum temperatures. Unlike the nullable
 * EventTemperature, both bounds read as 0 when absent.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.LGE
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
        [JsonProperty("group")]
        public DRGroup Group { get; set; }
        [JsonProperty("eventTemperature")]
        public int? EventTemperature { get; set; }
        [JsonProperty("isOffset")]
        public bool IsOffset { get; set; }
        [JsonProperty("isCycling")]
        public bool IsCycling { get; set; }
        [JsonProperty("maxTemperature")]
        public int MaxTemperature { get; set; }
        [JsonProperty("minTemperature")]
        public int MinTemperature { get; set; }

    }
}
