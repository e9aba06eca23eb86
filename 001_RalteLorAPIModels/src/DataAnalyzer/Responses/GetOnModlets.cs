/*
 * Reply with two int-keyed counts, total modlets and modlets on, plus string-keyed per-modlet
 * counts of on periods and total periods.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class GetOnModlets
    {
        /// <summary>
        /// Only the two int-keyed maps are created here; OnPeriodsByModlet and TotalPeriodsByModlet
        /// stay null until something assigns them.
        /// </summary>
        public GetOnModlets()
        {
            TotalModlets = new Dictionary<int, int>();
            TotalOnModlets = new Dictionary<int, int>();
        }

        [JsonProperty(PropertyName = "totalModlets")]
        public Dictionary<int, int> TotalModlets { get; set; }

        [JsonProperty(PropertyName = "totalOnModlets")]
        public Dictionary<int, int> TotalOnModlets { get; set; }

        [JsonProperty(PropertyName = "onPeriodsByModlet")]
        public Dictionary<string, int> OnPeriodsByModlet { get; set; }

        [JsonProperty(PropertyName = "totalPeriodsByModlet")]
        public Dictionary<string, int> TotalPeriodsByModlet { get; set; }
    }
}
