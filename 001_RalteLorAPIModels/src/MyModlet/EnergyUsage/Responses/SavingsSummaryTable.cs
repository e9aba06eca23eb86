/*
 * Savings summary: daily kWh values, the average baseline daily kWh, the device in HogOfMonth,
 * recommendations and the day count.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class SavingsSummaryTable {
        /// <summary>
        /// Outer key is an integer, inner key a date, and each value is that day's kWh.
        /// </summary>
        [JsonProperty("dailyUsageKWH")]
        public Dictionary<int, Dictionary<DateTime, float>> DailyUsagesKWH;

        [JsonProperty("avgBaselineDailyUsageKWH")]
        public float AvgBaselineDailyUsageKWH;

        [JsonProperty("hogOfMonth")]
        public DeviceSummaryBase HogOfMonth;

        [JsonProperty("recommendations")]
        public List<string> Recommendations;

        [JsonProperty("numberOfDays")]
        public int NumberOfDays;

        /// <summary>
        /// Only the usage map and the recommendations list are created here; HogOfMonth stays null.
        /// With no parameterless constructor, Json.NET calls this one and passes it the
        /// numberOfDays value.
        /// </summary>
        public SavingsSummaryTable(int numberOfDays) {
            DailyUsagesKWH = new Dictionary<int, Dictionary<DateTime, float>>();
            this.Recommendations = new List<string>();
            NumberOfDays = numberOfDays;
        }
    }
}
