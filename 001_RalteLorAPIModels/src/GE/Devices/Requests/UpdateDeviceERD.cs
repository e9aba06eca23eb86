/*
 * Writes one ERD value for an appliance. The Delay key is capitalized unlike the other keys, and
 * it is sent as 0 unless set.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Requests;

namespace RalteLor.API.Models.GE.Devices.Requests
{
    public class UpdateDeviceERD
    {
        [JsonProperty("kind")]
        public string Kind;
        [JsonProperty("userId")]
        public string UserId;
        [JsonProperty("applianceId")]
        public string ApplianceId;
        [JsonProperty("erd")]
        public string ERDName;
        [JsonProperty("value")]
        public string ERDValue;
        [JsonProperty("Delay")]
        public int Delay;
    }
}
