/*
 * Response listing thermostats under thermostatList, each with its runtime and settings blocks;
 * the list stays null when the key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Ecobee.Common;
using RalteLor.API.Models.Ecobee.Common.Responses;
using RalteLor.API.Models.Ecobee.Devices.ViewModels;

namespace RalteLor.API.Models.Ecobee.Devices.Responses
{
    public class GetThermostats : EcobeeAPIResponse
    {
        [JsonProperty("thermostatList")]
        public List<ThermostatViewModel> ThermostatList { get; set; }
    }
}
