/*
 * One account's participation in an event with up to two signal windows: an acknowledgement flag,
 * UTC start and end times and an opt-out time for each window, plus a status and a participation
 * percentage.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DRParticipationViewModel
    {
        /// <summary>
        /// TechnologyUserId is a public field, not a property; Newtonsoft still binds it through
        /// the attribute, but code that reflects only over properties skips it.
        /// </summary>
        [JsonProperty("technologyUserId")]
        public string TechnologyUserId;
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("salesForceAccountId")]
        public string SalesForceAccountId { get; set; }
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
        [JsonProperty("groupName")]
        public string GroupName { get; set; }
        /// <summary>
        /// The nullable DateTime and int members come out null when their key is missing or null,
        /// so an absent time stays distinct from a real one.
        /// </summary>
        [JsonProperty("dispatchedAt")]
        public DateTime? DispatchedAt { get; set; }
        [JsonProperty("eventSignal1Ack")]
        public bool EventSignal1Ack { get; set; }
        /// <summary>
        /// The bools are not nullable, so a missing eventSignal2Ack reads as false, the same as an
        /// explicit false.
        /// </summary>
        [JsonProperty("eventSignal2Ack")]
        public bool EventSignal2Ack { get; set; }
        [JsonProperty("eventStart1UTC")]
        public DateTime? EventStart1UTC { get; set; }
        [JsonProperty("eventEnd1UTC")]
        public DateTime? EventEnd1UTC { get; set; }
        [JsonProperty("eventStart2UTC")]
        public DateTime? EventStart2UTC { get; set; }
        [JsonProperty("eventEnd2UTC")]
        public DateTime? EventEnd2UTC { get; set; }
        [JsonProperty("optOut1TimeUTC")]
        public DateTime? OptOut1TimeUTC { get; set; }
        [JsonProperty("optOut2TimeUTC")]
        public DateTime? OptOut2TimeUTC { get; set; }
        [JsonProperty("percentParticipated")]
        public int? PercentParticipated { get; set; }
        [JsonProperty("drStatus")]
        public int? DRStatus { get; set; }
        [JsonProperty("drStatusTime")]
        public DateTime? DRStatusTime { get; set; }

    }
}
