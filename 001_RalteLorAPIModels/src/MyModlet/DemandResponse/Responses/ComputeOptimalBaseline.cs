/*
 * Response pairing a baseline curve with the event-day curve, plus reduction figures, a DRMS value
 * and CSV text.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class ComputeOptimalBaseline : APIResponse
    {
        public LoadCurve BaselineCurve;
        public LoadCurve EventDayCurve;
        public double AverageWattReduction;
        public double RelativeWattReduction;
        public double DRMS;
        public string Csv;
    }
}
