using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    /// <summary>
    /// Get cooling hours response
    /// </summary>
    public class GetCoolingHours
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetCoolingHours()
        {
            // Both dictionaries start empty, so a reply with no hours still serializes as {}.
            CoolingHours = new Dictionary<int, double>();
            CumulativeACHours = new Dictionary<int, double>();
        }

        /// <summary>
        /// Cooling hours
        /// </summary>
        [JsonProperty(PropertyName = "coolingHours")]
        public Dictionary<int, double> CoolingHours { get; set; }

        /// <summary>
        /// Cumulative AC hours
        /// </summary>
        [JsonProperty(PropertyName = "cumulativeACHours")]
        public Dictionary<int, double> CumulativeACHours { get; set; }
    }
}
