/*
 * Request to optimize a DR signal for emails or group names; it needs fit and prediction windows
 * in UTC plus rho and eta, and takes an optional forecast, interval, intercept flag and group
 * flag.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.RealTimeAnalytics.Requests
{
    public class OptimizeDRSignal
    {
        [JsonProperty("emailsOrGroupNames"), JsonRequired]
        public List<string> EmailsOrGroupNames { get; set; }

        /// <summary>
        /// Keyed by timestamp; it is optional, so it is null when the key is absent.
        /// </summary>
        [JsonProperty("hourlyTempForecast")]
        public Dictionary<DateTime, double> HourlyTempForecast { get; set; }

        [JsonProperty("modelFitStartDateUTC"), JsonRequired]
        public DateTime ModelFitStartDateUTC { get; set; }

        [JsonProperty("modelFitEndDateUTC"), JsonRequired]
        public DateTime ModelFitEndDateUTC { get; set; }

        [JsonProperty("predPeriodStartDateUTC"), JsonRequired]
        public DateTime PredPeriodStartDateUTC { get; set; }

        [JsonProperty("predPeriodEndDateUTC"), JsonRequired]
        public DateTime PredPeriodEndDateUTC { get; set; }

        [JsonProperty("rho"), JsonRequired]
        public double Rho { get; set; }

        [JsonProperty("eta"), JsonRequired]
        public double Eta { get; set; }

        /// <summary>
        /// Not required here, unlike in the other analytics requests, so it reads zero when absent.
        /// </summary>
        [JsonProperty("timeIntervalInMinutes")]
        public int TimeIntervalInMinutes { get; set; }

        [JsonProperty("fitIntercept")]
        public bool FitIntercept { get; set; }

        /// <summary>
        /// The JSON key optimizeGroup fills ByGroup, as in GetAlphaParams.
        /// </summary>
        [JsonProperty("optimizeGroup")]
        public bool ByGroup { get; set; }
    }
}
