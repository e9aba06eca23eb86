/*
 * Four maps under integer keys: the on percentage, the onPercentageHist values, total modlets and
 * modlets that are on. The constructor creates all four empty, so none serializes as null. It does
 * not derive from APIResponse.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Responses {
    public class GetOnModlets {

        public GetOnModlets() {
            OnPercentage = new Dictionary<int, double>();
            OnPercentageHist = new Dictionary<int, double>();
            TotalModlets = new Dictionary<int, int>();
            TotalOnModlets = new Dictionary<int, int>();
        }
        [JsonProperty("onPercentage")]
        public Dictionary<int, double> OnPercentage { get; set; }

        [JsonProperty("onPercentageHist")]
        public Dictionary<int, double> OnPercentageHist { get; set; }

        /// <summary>
        /// These two maps hold integer counts, while the percentage maps above hold doubles.
        /// </summary>
        [JsonProperty("totalModlets")]
        public Dictionary<int, int> TotalModlets { get; set; }

        [JsonProperty("totalOnModlets")]
        public Dictionary<int, int> TotalOnModlets { get; set; }
        
    }

    

}
