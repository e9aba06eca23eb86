/*
 * Request for modlets that count as on across groups or emails, judged against one required
 * wattage threshold over a UTC range and interval, with optional iteration size and group flag.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Requests
{
    public class GetOnModlets
    {
        [JsonProperty("groupsOrEmails"), JsonRequired]
        public List<string> GroupsOrEmails { get; set; }

        /// <summary>
        /// A single threshold, unlike GetCoolingHours, which takes a list.
        /// </summary>
        [JsonProperty("wattageThreshold"), JsonRequired]
        public int WattageThreshold { get; set; }
        
        [JsonProperty("startDateUTC"), JsonRequired]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC"), JsonRequired]
        public DateTime EndDateUTC { get; set; }

        [JsonProperty("timeIntervalInMinutes"), JsonRequired]
        public int TimeIntervalInMinutes { get; set; }

        /// <summary>
        /// Optional, unlike the fields above, so it reads zero when the key is absent.
        /// </summary>
        [JsonProperty("iterationSize")]
        public int IterationSize { get; set; }

        [JsonProperty("byGroup")]
        public bool ByGroup { get; set; }
    }
}
