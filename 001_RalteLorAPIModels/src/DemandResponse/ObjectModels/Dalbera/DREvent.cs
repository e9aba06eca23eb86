/*
 * Dalbera event built on BaseDREvent. It reaches its devices through a list of MAC addresses, and
 * it carries a signal type and a signal value as strings, a numeric mode, its group and its
 * cycling settings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera
{
    /// <summary>
    /// Dalbera event, sent to devices listed by MAC address.
    /// </summary>
    public class DREvent : BaseDREvent
    {
        [JsonProperty("macAddress")]
        public List<string> MacAddress { get; set; }
        [JsonProperty("signalType")]
        public string SignalType { get; set; }
        [JsonProperty("signalValue")]
        public string SignalValue { get; set; }
        [JsonProperty("modeType")]
        public int ModeType { get; set; }
        [JsonProperty("group")]
        public DRGroup Group { get; set; }
        [JsonProperty("eventName")]
        public string EventName { get; set; }
        /// <summary>
        /// IsCycling, CyclingLength and CyclingTemperatureOffset travel together; when IsCycling is
        /// false, both ints still serialize, as 0 if they were never set.
        /// </summary>
        [JsonProperty("isCycling")]
        public bool IsCycling { get; set; }
        [JsonProperty("cyclingLength")]
        public int CyclingLength { get; set; }
        [JsonProperty("cyclingTemperatureOffset")]
        public int CyclingTemperatureOffset { get; set; }
    }
}
