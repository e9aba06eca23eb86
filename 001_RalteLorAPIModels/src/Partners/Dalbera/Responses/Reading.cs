/*
 * One timestamped sample from a device.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.Partners.Dalbera.Responses
{
    public class Reading
    {
        [JsonProperty("dateUtc")]
        public DateTime DateUtc { get; set; }
        
        /// <summary>
        /// Nullable, so a sample can lack a value: a missing or null JSON temperature reads as null
        /// rather than 0.
        /// </summary>
        [JsonProperty("temperature")]
        public double? Temperature { get; set; }

        [JsonProperty("setTemperature")]
        public double? SetTemperature { get; set; }

        [JsonProperty("compressorStatus")]
        public string CompressorStatus { get; set; }
    }
}
