/*
 * Power readings keyed by string rather than integer; the dictionary starts null until assigned.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class GetPowerReadingsByMacAddress {
        [JsonProperty("readings")]
        public Dictionary<string, List<DeviceReading>> Readings;

    }
}
