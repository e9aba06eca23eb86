/*
 * One item of GetAllDeviceERDs: the erd key with its time and value, all kept as strings.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceERD
    {
        [JsonProperty("erd")]
        public string ERDName;
        [JsonProperty("time")]
        public string ERDTime;
        [JsonProperty("value")]
        public string ERDValue;
    }
}
