/*
 * Request for alpha parameters per user email over a required UTC range and interval; fitIntercept
 * and optimizeGroup are optional flags that default to false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Requests
{
    public class GetAlphaParams
    {
        [JsonProperty("userEmails"), JsonRequired]
        public List<string> UserEmails { get; set; }

        [JsonProperty("startDateUTC"), JsonRequired]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC"), JsonRequired]
        public DateTime EndDateUTC { get; set; }

        [JsonProperty("timeIntervalInMinutes"), JsonRequired]
        public int TimeIntervalInMinutes { get; set; }

        [JsonProperty("fitIntercept")]
        public bool FitIntercept { get; set; }

        /// <summary>
        /// The JSON key optimizeGroup fills the ByGroup property.
        /// </summary>
        [JsonProperty("optimizeGroup")]
        public bool ByGroup { get; set; }
    }
}
