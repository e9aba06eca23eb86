/*
 * Before and after values of one named result on an appliance. Each number and string value is
 * kept as text, and the change time is read as a DateTime.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.GE.Subscription
{
    public class GEResultTransitionItem
    {
        [JsonProperty("applianceId")]
        public string ApplianceId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("oldNumberValue")]
        public string OldNumerValue { get; set; }
        [JsonProperty("oldStringValue")]
        public string OldStringValue { get; set; }
        [JsonProperty("newNumberValue")]
        public string NewNumberValue { get; set; }
        [JsonProperty("newStringValue")]
        public string NewStringValue { get; set; }
        /// <summary>
        /// DateTime.MinValue when the time key is absent.
        /// </summary>
        [JsonProperty("time")]
        public DateTime Time { get; set; }
    }
}
