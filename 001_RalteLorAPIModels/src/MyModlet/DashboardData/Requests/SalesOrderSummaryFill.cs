/*
 * Request naming the program whose sales order summary is filled.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DashboardData.Requests
{
    public class SalesOrderSummaryFill
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
    }
}
