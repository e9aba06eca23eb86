/*
 * Caught-thermostat-announce response that extends APIResponse with a ThermDevAnnceData payload
 * under the JSON key data.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class CaughtThermostatDeviceAnnounce : APIResponse
    {
        [JsonProperty("data")]
        public ThermDevAnnceData Data { get; set; }
    }
}
