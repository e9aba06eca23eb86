/*
 * Response holding only a list of plot points; unlike GetInitialData, it carries no usage or cost
 * totals.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.EnergyDashboard.ViewModels;

namespace RalteLor.API.Models.EnergyDashboard.Cost.Responses
{
    public class GetPlotPoints
    {
        [JsonProperty("plotPoints")]
        public List<PlotPoint> PlotPoints { get; set; }
    }
}
