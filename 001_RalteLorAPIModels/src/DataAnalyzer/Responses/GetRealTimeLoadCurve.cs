using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RequestsNS = RalteLor.API.Models.DataAnalyzer.Requests;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    /// <summary>
    /// Get real time load curve response
    /// </summary>
    public class GetRealTimeLoadCurve
    {
        /// <summary>
        /// PlotData
        /// </summary>
        [JsonProperty(PropertyName = "plotData")]
        public List<Tuple<RequestsNS.DateRange, List<PlotData>>> PlotData { get; set; }
    }

    /// <summary>
    /// Plot data for non chronological date-time groupings
    /// </summary>
    public class PlotData
    {
        /// <summary>
        /// Title
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Date
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double Value { get; set; }
    }
}
