/*
 * Mobile response holding per-device usage entries, recommendations, the average baseline daily
 * kWh and a summary table of float values under string keys.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class EnergyUsageAndSummaryForMobile : APIResponse {

        /// <summary>
        /// EnergyUsage and SummaryTable start empty; Recommendations is not created here and stays
        /// null until it is assigned.
        /// </summary>
        public EnergyUsageAndSummaryForMobile() {
            this.EnergyUsage = new List<EnergyUsageDataForMobile>();
            SummaryTable = new Dictionary<string, float>();
        }
        [JsonProperty("energyUsage")]
        public List<EnergyUsageDataForMobile> EnergyUsage;
        [JsonProperty("recommendations")]
        public List<string> Recommendations;
        [JsonProperty("avgBaselineDailyUsageKWH")]
        public float AvgBaselineDailyUsageKWH;

        [JsonProperty("summaryTable")]
        public Dictionary<string, float> SummaryTable;
    }
}
