/*
 * Smart AC settings exchanged with the client: a timeout, a thermostat response time, a swing
 * value and an allowed set-temperature range from SetTempMin to SetTempMax. All are plain integers
 * with no units fixed here.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class ClientSmartACSettings
    {
        [JsonProperty("timeOut")]
        public int TimeOut { get; set; }

        [JsonProperty("thermostatResponseTime")]
        public int ThermostatResponseTime { get; set; }

        [JsonProperty("swing")]
        public int Swing { get; set; }

        [JsonProperty("setTempMin")]
        public int SetTempMin { get; set; }

        [JsonProperty("setTempMax")]
        public int SetTempMax { get; set; }
    }
}
