/*
 * Web traffic request for one program and one analytics view over a date range. The start and end
 * are named as UTC and carried as DateTime values.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DashboardData.Requests
{
    public class WebTrafficGet
    {
        [JsonProperty("programName")]
        public string ProgramName;

        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC;

        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC;

        [JsonProperty("viewId")]
        public string ViewId;
    }
}
