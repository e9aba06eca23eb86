/*
 * Response carrying readings per device in a dictionary whose string keys each map to one
 * DeviceReadings entry.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.Dalbera.Responses
{
    public class GetDeviceReadings : APIResponse
    {
        [JsonProperty("readings")]
        public Dictionary<string, DeviceReadings> Readings { get; set; }
    }
}
