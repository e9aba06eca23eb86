/*
 * Request for plot points between StartDate and EndDate; no ordering between the two dates is
 * checked here.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.EnergyDashboard.Cost.Requests
{
    public class GetPlotPoints
    {
        [JsonProperty("startDate")]
        public DateTime StartDate { get; set; }
        [JsonProperty("endDate")]
        public DateTime EndDate { get; set; }
    }
}
