/*
 * Response carrying a LoadCurves collection under its field name.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class GetLoadCurves : APIResponse
    {
        public LoadCurves LoadCurves;
    }
}
