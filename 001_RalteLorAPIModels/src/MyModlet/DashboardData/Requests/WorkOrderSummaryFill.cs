/*
 * Request naming the program whose work order summary is filled.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DashboardData.Requests
{
    public class WorkOrderSummaryFill
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
    }
}
