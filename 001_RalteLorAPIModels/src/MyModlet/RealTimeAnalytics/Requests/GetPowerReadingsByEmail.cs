/*
 * Request for power readings of several users by email over a required UTC range and interval in
 * minutes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Requests
{
    public class GetPowerReadingsByEmail
    {
        /// <summary>
        /// The JSON key is the capitalized Emails, unlike the camelCase keys around it.
        /// </summary>
        [JsonProperty("Emails"),JsonRequired]
        public List<string> Emails { get; set; }

        [JsonProperty("startDateUTC"), JsonRequired]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC"), JsonRequired]
        public DateTime EndDateUTC { get; set; }

        [JsonProperty("timeIntervalInMinutes"), JsonRequired]
        public int TimeIntervalInMinutes { get; set; }
    }
}
