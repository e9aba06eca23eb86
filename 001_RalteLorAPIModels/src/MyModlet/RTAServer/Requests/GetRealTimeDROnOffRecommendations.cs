/*
 * Request for real-time DR on/off recommendations, carrying the same fields, JSON keys and
 * required set as the cycling-signal request: emails or group names, DR start and end, rho and
 * eta.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace RalteLor.API.Models.MyModlet.RTAServer.Requests {
    public class GetRealTimeDROnOffRecommendations {

        [JsonProperty("emailsOrGroupNames"), JsonRequired]
        public List<string> EmailsOrGroupNames { get; set; }

        [JsonProperty("drStartDateUTC"), JsonRequired]
        public DateTime DRStartDateUTC { get; set; }

        [JsonProperty("drEndDateUTC"), JsonRequired]
        public DateTime DREndDateUTC { get; set; }

        /// <summary>
        /// The amount of units of energy saved (kW) within a day.
        /// </summary>
        [JsonProperty("rho"), JsonRequired]
        public double Rho { get; set; }

        [JsonProperty("eta"), JsonRequired]
        public double Eta { get; set; }

        /// <summary>
        /// Optional; an absent value deserializes as 0.
        /// </summary>
        [JsonProperty("timeIntervalInMin")]
        public int TimeIntervalInMin { get; set; }

        /// <summary>
        /// Optional; an absent value means false.
        /// </summary>
        [JsonProperty("fitIntercept")]
        public bool FitIntercept { get; set; }

        /// <summary>
        /// The JSON key is optimizeByGroup.
        /// </summary>
        [JsonProperty("optimizeByGroup")]
        public bool ByGroup { get; set; }
    }
}
