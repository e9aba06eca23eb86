/*
 * Holds one device's readings for the requested window: the MAC address and window bounds,
 * followed by the list of Reading entries.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Partners.Dalbera.Responses
{
    public class DeviceReadings
    {
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("startDateUtc")]
        public DateTime StartDateUtc { get; set; }

        [JsonProperty("endDateUtc")]
        public DateTime EndDateUtc { get; set; }

        [JsonProperty("readings")]
        public List<Reading> Readings { get; set; }
    }
}
