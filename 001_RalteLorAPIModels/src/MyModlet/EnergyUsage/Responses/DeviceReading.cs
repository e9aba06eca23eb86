/*
 * One power sample stamped with whole epoch seconds in UTC, held as an int.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class DeviceReading {
        [JsonProperty("epochSecondsUTC")]
        public int EpochSecondsUTC;
        [JsonProperty("power")]
        public float Power;
    }
}
