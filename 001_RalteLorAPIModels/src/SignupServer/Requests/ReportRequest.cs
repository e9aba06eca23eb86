/*
 * Report request: program, report type and subtype strings, a flag asking for the result by email,
 * and start and end dates bounding the period covered.
 */
using System;

namespace RalteLor.API.Models.SignupServer.Requests
{
    public class ReportRequest
    {
        [Newtonsoft.Json.JsonProperty("program")]
        public string Program{ get; set; }

        [Newtonsoft.Json.JsonProperty("type")]
        public string Type{ get; set; }

        [Newtonsoft.Json.JsonProperty("subType")]
        public string SubType{ get; set; }

        [Newtonsoft.Json.JsonProperty("sendEmail")]
        public bool SendEmail{ get; set; }

        [Newtonsoft.Json.JsonProperty("startDate")]
        public DateTime StartDate{ get; set; }

        [Newtonsoft.Json.JsonProperty("endDate")]
        public DateTime EndDate{ get; set; }
    }
}
