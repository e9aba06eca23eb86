/*
 * Dashboard response wrapping the analytics account tree under googleAnalyticsAccounts, plus the
 * common APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class GoogleAnalyticsAccountsGet : APIResponse
    {
        [JsonProperty("googleAnalyticsAccounts")]
        public GoogleAnalyticsAccountsViewModel GoogleAnalyticsAccounts;
    }
}
