/*
 * Latest named result for an appliance. Like GEDeviceResult, it keeps numberValue as a string, and
 * it adds applianceId plus the GEAPIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetLastDeviceResult : GEAPIResponse
    {
        [JsonProperty("applianceId")]
        public string ApplianceId;
        [JsonProperty("name")]
        public string ResultName;
        [JsonProperty("numberValue")]
        public string ResultNumberValue;
        [JsonProperty("stringValue")]
        public string ResultStringValue;
        [JsonProperty("time")]
        public string ResultTime;
    }
}
