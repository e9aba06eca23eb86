/*
 * A plain data holder for one analytics panel: a flag, a group name, a start date kept as
 * preformatted text, three double totals and a list of GraphDataSet series.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class AnalyticsPartialViewModel
    {
        public bool IsDREventLoad { get; set; }
        public string GroupName { get; set; }
        public string StartDateString { get; set; }
        public double TotalkWReduction { get; set; }
        public double TotalDevicesParticipated { get; set; }
        public double ReductionPercentage { get; set; }
        public List<GraphDataSet> CurrentEventData { get; set; }
    }
}
