using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Dalbera.ViewModels
{
    /// <summary>
    /// DR status of one Dalbera device, sent by MAC address.
    /// </summary>
    public class DREventStatus
    {
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        /// <summary>
        /// A raw int with no enum here to give its values.
        /// </summary>
        [JsonProperty("drStatus")]
        public int DrStatus { get; set; }
        [JsonProperty("time")]
        public DateTime Time { get; set; }
    }
}
