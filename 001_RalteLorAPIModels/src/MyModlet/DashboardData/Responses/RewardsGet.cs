/*
 * Dashboard response wrapping rewards data under rewardsData, plus the common APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class RewardsGet : APIResponse
    {
        [JsonProperty("rewardsData")]
        public RewardsViewModel RewardsData;
    }
}
