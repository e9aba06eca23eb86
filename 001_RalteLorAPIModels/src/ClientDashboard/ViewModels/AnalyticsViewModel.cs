/*
 * Pairs a list of PlotData points with a list of date ranges; the alias makes DateRange resolve to
 * the type in the Requests namespace.
 */
using System.Collections.Generic;
using RalteLor.API.Models.DataAnalyzer.Requests;
using RalteLor.API.Models.DataAnalyzer.Responses;
using DateRange = RalteLor.API.Models.DataAnalyzer.Requests.DateRange;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class AnalyticsViewModel
    {
        #region Properties

        public List<PlotData> AnalyticsData { get; set; }
        public List<DateRange> DateRanges { get; set; }

        #endregion
    }
}
