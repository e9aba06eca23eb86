/*
 * Initial cost-dashboard payload: a series of plot points, the period's energy usage, and one
 * NetEnergyCost for each of four named cost categories.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.EnergyDashboard.ViewModels;

namespace RalteLor.API.Models.EnergyDashboard.Cost.Responses
{
    public class GetInitialData
    {
        [JsonProperty("plotPoints")]
        public List<PlotPoint> PlotPoints { get; set; }
        [JsonProperty("periodEnergyUsage")]
        public double PeriodEnergyUsage { get; set; }
        /// <summary>
        /// Each NetEnergyCost stays null if its key is missing, so each category must be checked on
        /// its own.
        /// </summary>
        [JsonProperty("residentialNetCost")]
        public NetEnergyCost ResidentialNetCost { get; set; }
        [JsonProperty("smartUsageNetCost")]
        public NetEnergyCost SmartUsageNetCost { get; set; }
        [JsonProperty("nightsWeekendsNetCost")]
        public NetEnergyCost NightsWeekendsNetCost { get; set; }
        [JsonProperty("evNetCost")]
        public NetEnergyCost EVNetCost { get; set; }
    }
}
