/*
 * Sytavio event built on BaseDREvent, the leanest vendor event: a message, a group, a nullable
 * temperature, and flags for offset and cycling.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio
{
    public class DREvent : BaseDREvent
    {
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
    }
}
