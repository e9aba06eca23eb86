/*
 * JSON shape of a thermostat linked to a modlet by AssociatedModletId. The short-integer
 * temperatures and their last-update times are nullable, so each can be sent as null.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System;

    public class ThermostatViewModel
    {
        /// <summary>
        /// Both ids are required; Newtonsoft rejects input lacking either.
        /// </summary>
        [JsonRequired, JsonProperty("thermostatId")]
        public int ThermostatId;

        [JsonRequired, JsonProperty("associatedModletId")]
        public int AssociatedModletId;

        [JsonProperty("currentTemperature")]
        public short? CurrentTemperature;

        [JsonProperty("targetTemperature")]
        public short? TargetTemperature;

        [JsonProperty("currentTemperatureLastUpdated")]
        public DateTime? CurrentTemperatureLastUpdated;

        [JsonProperty("targetTemperatureLastUpdated")]
        public DateTime? TargetTemperatureLastUpdated;

        [JsonProperty("thermostatIsOTA")]
        public bool? ThermostatIsOTA { get; set; }
    }
}
