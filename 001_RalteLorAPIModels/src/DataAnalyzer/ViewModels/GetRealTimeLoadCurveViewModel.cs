using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.DataAnalyzer.ViewModels
{
    /// <summary>
    /// Real-time curve query; LoadType is a string here, not the DRLoadTypes enum.
    /// </summary>
    public class GetRealTimeLoadCurveViewModel
    {
        /// <summary>
        /// Load type
        /// </summary>
        [JsonProperty(PropertyName = "drLoadType")]
        public string LoadType { get; set; }

        /// <summary>
        /// Group name
        /// </summary>
        [JsonProperty(PropertyName = "groupName")]
        public string GroupName { get; set; }

        /// <summary>
        /// Force flag to indicate if average power should use the 
        /// power value from the micro installer inputs
        /// </summary>
        [JsonProperty(PropertyName = "computeAvgPower")]
        public bool ComputeAvgPower { get; set; }

        /// <summary>
        /// Start date timestamp in UTC
        /// </summary>
        [JsonProperty(PropertyName = "startDateUtc")]
        public DateTime StartDateUTC { get; set; }

        /// <summary>
        /// End date timestamp in UTC
        /// </summary>
        [JsonProperty(PropertyName = "endDateUtc")]
        public DateTime EndDateUTC { get; set; }
    }
}
