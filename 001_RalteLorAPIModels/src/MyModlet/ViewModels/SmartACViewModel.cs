/*
 * Combines a required modlet with optional thermostat and demand-response status objects in one
 * JSON object.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;

    public class SmartACViewModel
    {
        [JsonProperty("modlet"), JsonRequired]
        public ModletViewModel Modlet;

        [JsonProperty("thermostat")]
        public ThermostatViewModel Thermostat;

        [JsonProperty("demandResponseStatus")]
        public DemandResponseStatusViewModel DemandResponseStatus;
    }
}
