/*
 * Dashboard response wrapping SLA data under slaData, plus the common APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class SLAGet : APIResponse
    {
        [JsonProperty("slaData")]
        public SLAViewModel SLAData;
    }
}
