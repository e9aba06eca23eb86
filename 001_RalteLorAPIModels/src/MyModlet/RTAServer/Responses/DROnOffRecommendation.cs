/*
 * Result of an on/off DR run: aggregate stats, AC models and DR signals listed under string keys,
 * and a predicted load value per timestamp. It does not derive from APIResponse.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet.RealTimeAnalytics;
using System;
namespace RalteLor.API.Models.MyModlet.RTAServer.Responses {

    public class DROnOffRecommendation {
        [JsonProperty("drStats")]
        public UserDRStats DRStats { get; set; }

        [JsonProperty("userAcModels")]
        public Dictionary<string, List<UserAcModel>> UserAcModels { get; set; }

        [JsonProperty("userDRSignals")]
        public Dictionary<string, List<UserDRSignal>> UserDRSignals { get; set; }

        [JsonProperty("loadCurvePrediction")]
        public Dictionary<DateTime, double> LoadCurvePrediction { get; set; }
    }

}
