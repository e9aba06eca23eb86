/*
 * Dashboard response wrapping customer service data under customerServiceData, plus the common
 * APIResponse fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class CustomerServiceGet : APIResponse
    {
        [JsonProperty("customerServiceData")]
        public CustomerServiceViewModel CustomerServiceData;
    }
}
