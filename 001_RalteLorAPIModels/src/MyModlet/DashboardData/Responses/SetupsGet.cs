/*
 * Dashboard response wrapping setups data under setupsData, plus the common APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class SetupsGet : APIResponse
    {
        [JsonProperty("setupsData")]
        public SetupsViewModel SetupsData;
    }
}
