/*
 * Dashboard response wrapping inventory data; its key InventoryData starts with a capital letter,
 * unlike the others.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class InventoryGet : APIResponse
    {
        [JsonProperty("InventoryData")]
        public InventoryViewModel InventoryData;
    }
}
