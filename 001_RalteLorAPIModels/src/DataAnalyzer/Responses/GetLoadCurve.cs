using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    /// <summary>
    /// Get load curve response
    /// </summary>
    public class GetLoadCurve
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetLoadCurve()
        {
            // The JSON key is "LoadCurve" with a capital L, unlike the other camelCase keys.
            LoadCurve = new Dictionary<int, double>();
        }

        /// <summary>
        /// Load curve
        /// </summary>
        [JsonProperty(PropertyName = "LoadCurve")]
        public Dictionary<int, double> LoadCurve { get; set; }
    }
}
