/*
 * Reply wrapping one LoadCurves set, a public field serialized under its C# name.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.DemandResponse;

namespace RalteLor.API.Models.DemandResponse.Analysis.Responses
{
    public class GetLoadCurves : APIResponse
    {
        public LoadCurves LoadCurves;
    }
}
