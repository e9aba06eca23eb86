/*
 * Response returning the program start date together with a list of DailyStat entries, kept as two
 * separate top-level keys.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetDailyStats : APIResponse
    {
        [JsonProperty("programStartDate")]
        public DateTime ProgramStartDate { get; set; }

        [JsonProperty("dailyStats")]
        public List<DailyStat> DailyStats { get; set; }
    }
}
