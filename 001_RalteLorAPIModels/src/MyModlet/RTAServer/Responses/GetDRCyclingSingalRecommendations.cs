/*
 * API response for DR cycling: stats, cycling signals as nested maps of doubles under string keys,
 * AC models and DR signals grouped by string key, and a load curve by timestamp.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.RealTimeAnalytics;
namespace RalteLor.API.Models.MyModlet.RTAServer.Responses {
    public class GetDRCyclingSingalRecommendations : APIResponse {
        [JsonProperty("drStats")]
        public UserDRStats DRStats { get; set; }

        /// <summary>
        /// The CyclingSignals property is sent as cycleSignals.
        /// </summary>
        [JsonProperty("cycleSignals")]
        public Dictionary<string, Dictionary<string, double>> CyclingSignals { get; set; }

        [JsonProperty("userAcModels")]
        public Dictionary<string, List<UserAcModel>> UserAcModels { get; set; }

        [JsonProperty("userDRSignals")]
        public Dictionary<string, List<UserDRSignal>> UserDRSignals { get; set; }
        /// <summary>
        /// Here the curve's JSON key is loadCurve, where DROnOffRecommendation uses
        /// loadCurvePrediction.
        /// </summary>
        [JsonProperty("loadCurve")]
        public Dictionary<DateTime, double> LoadCurve { get; set; }
    }
}
