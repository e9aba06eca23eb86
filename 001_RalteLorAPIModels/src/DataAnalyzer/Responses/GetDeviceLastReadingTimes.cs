/*
 * Reply wrapping DeviceLastReadingTime entries, sent as "lastReadingTimes"; the constructor starts
 * the list empty, so a reply left unfilled serializes as an empty array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.AWS;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class GetDeviceLastReadingTimes
    {
        public GetDeviceLastReadingTimes()
        {
            DeviceLastReadingTimes = new List<DeviceLastReadingTime>();
        }

        [JsonProperty(PropertyName = "lastReadingTimes")]
        public List<DeviceLastReadingTime> DeviceLastReadingTimes { get; set; }
    }
}
