/*
 * Request for cooling hours across groups or emails, with required wattage thresholds, a UTC range
 * and an interval; byGroup is optional and defaults to false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Requests
{
    public class GetCoolingHours
    {
        [JsonProperty("groupsOrEmails"), JsonRequired]
        public List<string> GroupsOrEmails { get; set; }

        /// <summary>
        /// Several thresholds fit in one request; the list must be present and non-null.
        /// </summary>
        [JsonProperty("wattageThresholds"), JsonRequired]
        public List<int> WattageThresholds { get; set; }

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
