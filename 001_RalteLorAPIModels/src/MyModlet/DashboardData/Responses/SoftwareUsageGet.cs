/*
 * Dashboard response wrapping software usage data under softwareUsageData, plus the common
 * APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class SoftwareUsageGet : APIResponse
    {
        [JsonProperty("softwareUsageData")]
        public SoftwareUsageViewModel SoftwareUsageData;
    }
}
