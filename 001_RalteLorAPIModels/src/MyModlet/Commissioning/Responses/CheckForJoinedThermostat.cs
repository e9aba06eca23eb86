/*
 * Response telling whether a thermostat has joined, under the JSON key thermostatJoined.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Commissioning.Responses
{
    public class CheckForJoinedThermostat : APIResponse
    {
        [JsonProperty("thermostatJoined")]
        public bool ThermostatJoined;
    }
}
