/*
 * Power readings grouped under integer keys for plotting; the dictionary starts null until a
 * sender assigns it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class DevicePlot {
        [JsonProperty("deviceReadings")]
        public Dictionary<int, List<DeviceReading>> DeviceReadings;
    }
}
