/*
 * Response bundling statistics, per-key cycling signals, per-key AC models and DR signals, and a
 * load curve given as a flat list of values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Responses
{
    public class OptimizeDRSignal : APIResponse
    {
        [JsonProperty("drStats")]
        public UserDRStats DRStats { get; set; }

        /// <summary>
        /// The JSON key cycleSignals differs from the property name CyclingSignals, and each inner
        /// map is keyed by string.
        /// </summary>
        [JsonProperty("cycleSignals")]
        public Dictionary<string, Dictionary<string, double>> CyclingSignals { get; set; }

        [JsonProperty("userAcModels")]
        public Dictionary<string, List<UserAcModel>> UserAcModels { get; set; }

        [JsonProperty("userDRSignals")]
        public Dictionary<string, List<UserDRSignal>> UserDRSignals { get; set; }

        [JsonProperty("loadCurve")]
        public List<double> LoadCurve { get; set; }
    }
}
