/*
 * Describes one account row of a daily report for JSON exchange. It holds account and program
 * identifiers, two address sets (the CIS fields and the account home fields), device and customer
 * type, four milestone dates, the withdrawal state and a list of DRParticipation entries.
 * DRParticipation holds two flags per entry and is used here only as that list's element type.
 * Every member is an auto-property bound by a camelCase JsonProperty name.
 */
using RalteLor.API.Models.Rewards.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class DailyReportViewModel
    {
        [JsonProperty("utilityAccountNumber")]
        public string UtilityAccountNumber { get; set; }
        [JsonProperty("networkCode")]
        public string NetworkCode { get; set; }
        [JsonProperty("accountIdCaseSafe")]
        public string AccountIdCaseSafe { get; set; }
        [JsonProperty("salesForceEmail")]
        public string SalesForceEmail { get; set; }
        [JsonProperty("programDetailIdCaseSafe")]
        public string ProgramDetailIdCaseSafe { get; set; }
        [JsonProperty("accountName")]
        public string AccountName { get; set; }
        [JsonProperty("cisStreet")]
        public string CISStreet { get; set; }
        [JsonProperty("cisCity")]
        public string CISCity { get; set; }
        [JsonProperty("cisState")]
        public string CISState { get; set; }
        [JsonProperty("cisPostalCode")]
        public string CISPostalCode { get; set; }
        [JsonProperty("accountHomeStreet")]
        public string AccountHomeStreet { get; set; }
        [JsonProperty("accountHomeCity")]
        public string AccountHomeCity { get; set; }
        [JsonProperty("accountHomeState")]
        public string AccountHomeState { get; set; }
        [JsonProperty("accountHomePostalCode")]
        public string AccountHomePostalCode { get; set; }
        [JsonProperty("idCaseSafe")]
        public string IdCaseSafe { get; set; }
        [JsonProperty("modletZigbeeMacID")]
        public string ModletZigbeeMacID { get; set; }
        [JsonProperty("customerType")]
        public string CustomerType { get; set; }
        [JsonProperty("type")]
        public string Type { get; set; }
        /// <summary>
        /// Each of the four dates is nullable, so null is a distinct value from DateTime.MinValue
        /// and any of them can be absent.
        /// </summary>
        [JsonProperty("agreementSignedDate")]
        public DateTime? AgreementSignedDate { get; set; }
        [JsonProperty("deliveryDate")]
        public DateTime? DeliveryDate { get; set; }
        [JsonProperty("setupDate")]
        public DateTime? SetupDate { get; set; }
        [JsonProperty("lastOnline")]
        public DateTime? LastOnline { get; set; }
        [JsonProperty("accountWithdrawn")]
        public bool AccountWithdrawn { get; set; }
        /// <summary>
        /// Nothing here initialises this list, so readers should check it for null before
        /// iterating.
        /// </summary>
        [JsonProperty("drParticipation")]
        public List<DRParticipation> DRParticipation { get; set; }
    }

    /// <summary>
    /// The two flags are independent, and nothing here stops both from being true or both false.
    /// </summary>
    public class DRParticipation
    {
        [JsonProperty("drParticipationInitiated")]
        public bool DRParticipationInitiated { get; set; }
        [JsonProperty("drParticipationOptedOut")]
        public bool DRParticipationOptedOut { get; set; }
    }
}
