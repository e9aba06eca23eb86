/*
 * Request body asking for readings from a list of devices, identified by MAC address, over a
 * single shared UTC start and end window.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.Partners.Dalbera.Requests {
    public class GetDeviceReadings {

        [JsonProperty("macAddresses")]
        public List<string> MacAddresses { get; set; }
        
        [JsonProperty("startDateUtc")]
        public DateTime StartDateUtc { get; set; }

        [JsonProperty("endDateUtc")]
        public DateTime EndDateUtc { get; set; }
    }
}
