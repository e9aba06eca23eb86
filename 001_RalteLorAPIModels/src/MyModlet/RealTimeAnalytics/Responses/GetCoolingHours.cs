/*
 * Cooling hours and cumulative AC hours as doubles under integer keys; both maps start empty. It
 * does not derive from APIResponse, so it carries only these two maps.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Responses {
    public class GetCoolingHours {
        public GetCoolingHours() {
            CoolingHours = new Dictionary<int, double>();
            CumulativeACHours = new Dictionary<int, double>();
        }
        [JsonProperty("coolingHours")]
        public Dictionary<int, double> CoolingHours { get; set; }

        [JsonProperty("cumulativeACHours")]
        public Dictionary<int, double> CumulativeACHours { get; set; }
    }
}
