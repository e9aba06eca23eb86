/*
 * Request for a load curve across groups or emails over a required UTC range and a minute
 * interval; byGroup is optional and reads false when the key is missing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Requests
{
    public class GetLoadCurve
    {
        [JsonProperty("groupsOrEmails"), JsonRequired]
        public List<string> GroupsOrEmails { get; set; }

        [JsonProperty("startDateUTC"), JsonRequired]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC"), JsonRequired]
        public DateTime EndDateUTC { get; set; }

        [JsonProperty("timeIntervalInMinutes"), JsonRequired]
        public int TimeIntervalInMinutes { get; set; }

        [JsonProperty("byGroup")]
        public bool ByGroup { get; set; }
    }
}
