/*
 * Dashboard response wrapping shipping data under shippingData, plus the common APIResponse
 * fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class ShippingGet : APIResponse
    {
        [JsonProperty("shippingData")]
        public ShippingViewModel ShippingData;
    }
}
