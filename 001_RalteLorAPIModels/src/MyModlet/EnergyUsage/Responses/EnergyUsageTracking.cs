/*
 * Groups the appliance summary table with the plot readings; neither is created here, so both
 * start null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class EnergyUsageTracking {
        [JsonProperty("energySummaryTable")]
        public EnergySummaryTable EnergySummaryTable;


        [JsonProperty("energyUsageTrackingPlot")]
        public DevicePlot EnergyUsageTrackingPlot;
    }
}
