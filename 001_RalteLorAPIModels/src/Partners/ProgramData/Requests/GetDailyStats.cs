/*
 * Request for daily statistics of a program between two dates, limited to the named data cohorts.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ProgramData.Requests
{
    public class GetDailyStats
    {
        [JsonProperty("dataCohortNames")]
        public string[] DataCohortNames { get; set; }
        
        [JsonProperty("endDate")]
        public DateTime EndDate { get; set; }
        
        [JsonProperty("startDate")]
        public DateTime StartDate { get; set; }
        
        [JsonProperty("programName")]
        public string ProgramName { get; set; }

        /// <summary>
        /// A boolean that defaults to false when the JSON leaves it out.
        /// </summary>
        [JsonProperty("isCumulative")]
        public bool IsCumulative { get; set; }
    }
}
