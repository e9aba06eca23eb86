/*
 * Request for AC models by group name over a UTC date range and a sampling interval in minutes;
 * all four keys are required.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Requests
{
    public class GetAcModelByGroup
    {
        [JsonProperty("groups"), JsonRequired]
        public List<string> Groups { get; set; }

        [JsonProperty("startDateUTC"), JsonRequired]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC"), JsonRequired]
        public DateTime EndDateUTC { get; set; }

        [JsonProperty("timeIntervalInMinutes"), JsonRequired]
        public int TimeIntervalInMinutes { get; set; }
    }
}
