/*
 * Response wrapping a program's daily report as a list of DailyReportViewModel rows under the key
 * dailyReport.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetDailyReport : APIResponse
    {
        [JsonProperty("dailyReport")]
        public List<DailyReportViewModel> DailyReport { get; set; }
    }
}
