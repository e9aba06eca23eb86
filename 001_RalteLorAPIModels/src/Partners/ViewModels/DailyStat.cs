/*
 * Carries one day's counts for one data cohort, keyed by Date and DataCohortName. The counts cover
 * accounts and devices enrolled and withdrawn, online, the sf and sg shipped and returned figures,
 * setup, delivery, and online since program start. Every count is an int auto-property bound by a
 * camelCase JSON name.
 */
using RalteLor.API.Models.Rewards.ViewModels;
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class DailyStat
    {
        [JsonProperty("date")]
        public DateTime Date { get; set; }
        [JsonProperty("dataCohortName")]
        public string DataCohortName { get; set; }
        [JsonProperty("accountsEnrolled")]
        public int AccountsEnrolled { get; set; }
        [JsonProperty("accountsWithdrawn")]
        public int AccountsWithdrawn { get; set; }
        /// <summary>
        /// The JSON key is spelled devicessEnrolled, so a payload must use exactly that key to fill
        /// DevicesEnrolled.
        /// </summary>
        [JsonProperty("devicessEnrolled")]
        public int DevicesEnrolled { get; set; }
        [JsonProperty("devicesWithdrawn")]
        public int DevicesWithdrawn { get; set; }

        [JsonProperty("online")]
        public int Online { get; set; }
        [JsonProperty("sfShipped")]
        public int SfShipped { get; set; }
        [JsonProperty("sfReturned")]
        public int SfReturned { get; set; }
        [JsonProperty("sgShipped")]
        public int SgShipped { get; set; }
        [JsonProperty("sgReturned")]
        public int SgReturned { get; set; }
        [JsonProperty("setup")]
        public int Setup { get; set; }
        [JsonProperty("delivery")]
        public int Delivery { get; set; }
        [JsonProperty("onlineSinceProgramStart")]
        public int OnlineSinceProgramStart { get; set; }
    }
}
