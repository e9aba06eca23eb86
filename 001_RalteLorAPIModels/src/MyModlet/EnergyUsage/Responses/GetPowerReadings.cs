/*
 * Power readings at four resolutions, per second, per minute, per fifteen minutes and per day,
 * each mapping an integer key to readings; none is created here, so unfilled ones stay null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class GetPowerReadings {
        [JsonProperty("secondReadings")]
        public Dictionary<int, List<DeviceReading>> SecondReadings;
        [JsonProperty("minuteReadings")]
        public Dictionary<int, List<DeviceReading>> MinuteReadings;
        [JsonProperty("fifteenMinuteReadings")]
        public Dictionary<int, List<DeviceReading>> FifteenMinuteReadings;
        [JsonProperty("dailyReadings")]
        public Dictionary<int, List<DeviceReading>> DailyReadings;
    }
}
