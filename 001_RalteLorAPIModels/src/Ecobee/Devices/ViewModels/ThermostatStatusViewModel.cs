/*
 * Flattened status of one thermostat: its name, target and ambient temperatures as ints, its HVAC
 * mode, and the thermostat's own time.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Ecobee.Devices.ViewModels
{
    public class ThermostatStatusViewModel
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("targetTemperature")]
        public int TargetTemperature { get; set; }
        [JsonProperty("ambientTemperature")]
        public int AmbientTemperature { get; set; }
        [JsonProperty("hvacMode")]
        public string HvacMode { get; set; }
        /// <summary>
        /// This member is non-nullable, so a missing thermostatDateTime reads as DateTime.MinValue.
        /// </summary>
        [JsonProperty("thermostatDateTime")]
        public DateTime ThermostatDateTime { get; set; }
    }
}
