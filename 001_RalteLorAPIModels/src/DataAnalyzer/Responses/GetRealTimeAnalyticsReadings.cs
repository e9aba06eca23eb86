/*
 * Reply grouping lists of RealTimeAnalyticsReading under string keys, sent as
 * "realTimeAnalyticsReadings"; the constructor starts the map empty rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.AWS;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class GetRealTimeAnalyticsReadings
    {
        public GetRealTimeAnalyticsReadings()
        {
            RealTimeAnalyticsReadings = new Dictionary<string, List<RealTimeAnalyticsReading>>();
        }

        [JsonProperty(PropertyName = "realTimeAnalyticsReadings")]
        public Dictionary<string, List<RealTimeAnalyticsReading>> RealTimeAnalyticsReadings { get; set; }
    }
}
