/*
 * One thermostat from a thermostat list: identity, revision, model and brand strings, three
 * timestamps, and nested runtime and settings objects.
 */
using Newtonsoft.Json;
using System;
using RalteLor.API.Models.Ecobee.Common;

namespace RalteLor.API.Models.Ecobee.Devices.ViewModels
{
    public class ThermostatViewModel
    {
        [JsonProperty("identifier")]
        public string Identifier { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("thermostatRev")]
        public string ThermostatRev { get; set; }

        [JsonProperty("modelNumber")]
        public string ModelNumber { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        /// <summary>
        /// Features is a single string, and nothing here splits it into items.
        /// </summary>
        [JsonProperty("features")]
        public string Features { get; set; }

        [JsonProperty("lastModified")]
        public DateTime LastModified { get; set; }

        [JsonProperty("thermostatTime")]
        public DateTime ThermostatTime { get; set; }

        [JsonProperty("utcTime")]
        public DateTime UtcTime { get; set; }

        /// <summary>
        /// RunTime and Settings stay null when their keys are missing, so callers that read into
        /// them need a null check first.
        /// </summary>
        [JsonProperty("runtime")]
        public RunTimeViewModel RunTime { get; set; }

        [JsonProperty("settings")]
        public SettingsViewModel Settings { get; set; }
    }
}
