/*
 * Response mapping each string key to a list of AC models, along with a total AC count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Responses
{
    public class GetAcModel : APIResponse
    {
        [JsonProperty("userAcModels")]
        public Dictionary<string, List<UserAcModel>> UserAcModels { get; set; }

        [JsonProperty("totalACs")]
        public int TotalACs { get; set; }
    }
}
