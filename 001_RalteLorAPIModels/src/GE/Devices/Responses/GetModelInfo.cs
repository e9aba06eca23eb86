/*
 * Model lookup reply: the model string, valid and banned flags that read false when absent, a
 * commission method and a capability list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetModelInfo : GEAPIResponse
    {
        [JsonProperty("model")]
        public string Model;
        [JsonProperty("valid")]
        public bool IsValid;
        [JsonProperty("banned")]
        public bool IsBanned;
        [JsonProperty("commissionMethod")]
        public string CommissionMethod;
        [JsonProperty("capabilities")]
        public List<string> Capabilities;
    }
}
