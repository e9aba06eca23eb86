/*
 * API response pairing usage tracking with a savings summary table; the constructor builds both,
 * so neither serializes as null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class EnergyTrackingAndSavingsSummary : APIResponse {
        public EnergyTrackingAndSavingsSummary() {
            this.EnergyUsageTracking = new EnergyUsageTracking();
            // The savings table is created with NumberOfDays set to 60.
            this.SavingsSummaryTable = new SavingsSummaryTable(60);
        }

        [JsonProperty("energyUsageTracking")]
        public EnergyUsageTracking EnergyUsageTracking;

        [JsonProperty("savingsSummaryTable")]
        public SavingsSummaryTable SavingsSummaryTable;
    }
}
