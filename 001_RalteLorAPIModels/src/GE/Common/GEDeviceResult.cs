/*
 * One item of GetAllDeviceResults: a named result whose numberValue and stringValue are both held
 * as strings, with its time also kept as text.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceResult
    {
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
