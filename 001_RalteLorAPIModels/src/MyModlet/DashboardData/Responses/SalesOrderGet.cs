/*
 * Dashboard response wrapping sales order data under salesOrderData, plus the common APIResponse
 * fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class SalesOrderGet : APIResponse
    {
        [JsonProperty("salesOrderData")]
        public SalesOrderViewModel SalesOrderData;
    }
}
