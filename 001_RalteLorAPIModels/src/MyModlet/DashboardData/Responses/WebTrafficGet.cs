/*
 * Dashboard response wrapping web traffic data under webTrafficData, plus the common APIResponse
 * fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class WebTrafficGet : APIResponse
    {
        [JsonProperty("webTrafficData")]
        public WebTrafficViewModel WebTrafficData;
    }
}
