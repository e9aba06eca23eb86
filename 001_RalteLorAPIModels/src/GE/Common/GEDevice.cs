/*
 * One item of the GetAllDevices items list: appliance id, type and nickname, read from JSON keys
 * of the same names.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDevice
    {
        [JsonProperty("applianceId")]
        public string ApplianceId;
        [JsonProperty("type")]
        public string Type;
        [JsonProperty("nickname")]
        public string Nickname;
    }
}
