/*
 * Thermostat settings, holding only the HVAC mode string read from hvacMode.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Ecobee.Common;

namespace RalteLor.API.Models.Ecobee.Devices.ViewModels
{
    public class SettingsViewModel
    {
        [JsonProperty("hvacMode")]
        public string HvacMode { get; set; }
    }
}
