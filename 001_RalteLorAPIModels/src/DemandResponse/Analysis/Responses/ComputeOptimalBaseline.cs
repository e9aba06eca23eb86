/*
 * Baseline computation reply holding the baseline and event-day curves, two watt-reduction
 * figures, DRMS and a CSV string, serialized under their C# field names.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.DemandResponse;

namespace RalteLor.API.Models.DemandResponse.Analysis.Responses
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
