/*
 * Total energy cost with its split across on-peak, off-peak and super-off-peak, all as doubles.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.EnergyDashboard.ViewModels
{
    public class NetEnergyCost
    {
        [JsonProperty("totalEnergyCost")]
        public double TotalEnergyCost { get; set; }
        /// <summary>
        /// The three percentages are independent values, and nothing here checks that they add up
        /// to a whole.
        /// </summary>
        [JsonProperty("onPeakPercentage")]
        public double OnPeakPercentage { get; set; }
        [JsonProperty("offPeakPercentage")]
        public double OffPeakPercentage { get; set; }
        [JsonProperty("superOffPeakPercentage")]
        public double SuperOffPeakPercentage { get; set; }
    }
}
