/*
 * Dashboard response wrapping online data under onlineData, plus the common APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class OnlineGet : APIResponse
    {
        [JsonProperty("onlineData")]
        public OnlineViewModel OnlineData;
    }
}
