/*
 * Request carrying the MAC address whose thermostat search should start.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Commissioning.Requests
{
    public class StartThermostatSearch
    {
        [JsonProperty("macAddress")]
        public string MacAddress;
    }
}
