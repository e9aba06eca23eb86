/*
 * MyModlet event built on BaseDREvent and the fullest of the vendor events. It adds an admin
 * email, a UTC offset and a program name, plus a second start and end pair after the base's first
 * pair. It also carries a randomization window, temperature bounds, and offset and cycling
 * settings with separate on and off lengths. A Zigbee temperature and offset flag are kept apart
 * from the main ones.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet
{
    public class DREvent : BaseDREvent
    {
        [JsonProperty("eventAdminEmail")]
        public string EventAdminEmail { get; set; }
        [JsonProperty("utcOffset")]
        public int UTCOffset { get; set; }
        [JsonProperty("myModletProgramName")]
        public string MyModletProgramName { get; set; }
        [JsonProperty("message")]
        public DRMessage Message { get; set; }
        [JsonProperty("secondStartUTC")]
        public DateTime SecondStartUTC { get; set; }
        [JsonProperty("secondEndUTC")]
        public DateTime SecondEndUTC { get; set; }
        [JsonProperty("randomizationWindow")]
        public int RandomizationWindow { get; set; }
        [JsonProperty("minTemp")]
        public int MinTemp { get; set; }
        [JsonProperty("maxTemp")]
        public int MaxTemp { get; set; }
        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET uses the member name EventTypeId as its key.
        /// </summary>
        public int EventTypeId { get; set; }
        [JsonProperty("group")]
        public DRGroup Group { get; set; }
        /// <summary>
        /// Nullable, so an event that sends no temperature differs from one set to 0;
        /// ZigbeeTemperature below is a plain int and reads 0 when absent.
        /// </summary>
        [JsonProperty("eventTemperature")]
        public int? EventTemperature { get; set; }
        [JsonProperty("isOffset")]
        public bool IsOffset { get; set; }
        [JsonProperty("offsetType")]
        public int OffsetType { get; set; }
        [JsonProperty("isCycling")]
        public bool IsCycling { get; set; }
        [JsonProperty("onCyclingLength")]
        public int OnCyclingLength { get; set; }
        [JsonProperty("offCyclingLength")]
        public int OffCyclingLength { get; set; }
        [JsonProperty("cyclingRandomization")]
        public int CyclingRandomization { get; set; }
        [JsonProperty("zigbeeTemperature")]
        public int ZigbeeTemperature { get; set; }
        [JsonProperty("zigbeeIsOffset")]
        public bool ZigbeeIsOffset { get; set; }
    }
}
