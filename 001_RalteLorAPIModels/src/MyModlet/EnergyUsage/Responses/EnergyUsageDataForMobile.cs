/*
 * One device's entry in the mobile response: id, name, last power reading, per-period usage rows
 * and plot points. Both lists start empty so items can be added directly.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class EnergyUsageDataForMobile {
        public EnergyUsageDataForMobile() {
            Usage = new List<DeviceUsage>();
            Plot = new List<DeviceReading>();
        }

        [JsonProperty("deviceId")]
        public int DeviceId;
        [JsonProperty("name")]
        public string DeviceName;
        [JsonProperty("lastPowerReading")]
        public float LastPowerReading;
        [JsonProperty("usage")]
        public List<DeviceUsage> Usage;
        [JsonProperty("plot")]
        public List<DeviceReading> Plot;
    }
}
