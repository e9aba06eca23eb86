/*
 * Plain class, not an APIResponse, mapping integer keys to load values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Responses
{
    public class GetLoadCurve
    {
        [JsonProperty("LoadCurve")]
        public Dictionary<int, double> LoadCurve { get; set; }
    }
}
