/*
 * Form describing a demand-response event to schedule: its target group and technology, an
 * optional message, one or two time windows given both as local strings and as UTC DateTime
 * values, and temperature, offset, cycling and randomization settings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DrEventForm
    {
        [JsonProperty("eventId")]
        public int EventId { get; set; }
        [JsonProperty("technology")]
        public string Technology { get; set; }
        [JsonProperty("groupId")]
        public int GroupId { get; set; }
        [JsonProperty("groupName")]
        public string GroupName { get; set; }
        [JsonProperty("messageType")]
        public string MessageType { get; set; }
        [JsonProperty("ralteLorSendMessage")]
        public bool RalteLorSendMessage { get; set; }
        [JsonProperty("messageSubject")]
        public string MessageSubject { get; set; }
        [JsonProperty("messageBody")]
        public string MessageBody { get; set; }
        [JsonProperty("eventName")]
        public string EventName { get; set; }
        [JsonProperty("isTest")]
        public bool IsTest { get; set; }
        [JsonProperty("eventDate")]
        public DateTime EventDate { get; set; }
        /// <summary>
        /// The local times are plain strings and are not parsed against TimeZone here. The UTC
        /// fields below are separate values, so whatever fills the form has to keep both sets
        /// consistent.
        /// </summary>
        [JsonProperty("startLocal")]
        public string StartLocal { get; set; }
        [JsonProperty("endLocal")]
        public string EndLocal { get; set; }
        [JsonProperty("secondStartLocal")]
        public string SecondStartLocal { get; set; }
        [JsonProperty("secondEndLocal")]
        public string SecondEndLocal { get; set; }
        [JsonProperty("timeZone")]
        public string TimeZone { get; set; }
        [JsonProperty("startUTC")]
        public DateTime StartUTC { get; set; }
        [JsonProperty("endUTC")]
        public DateTime EndUTC { get; set; }
        /// <summary>
        /// The second window's UTC fields are non-nullable, so a form without a second window still
        /// carries DateTime.MinValue in them unless they are filled.
        /// </summary>
        [JsonProperty("secondStartUTC")]
        public DateTime SecondStartUTC { get; set; }
        [JsonProperty("secondEndUTC")]
        public DateTime SecondEndUTC { get; set; }
        [JsonProperty("eventTemperature")]
        public int EventTemperature { get; set; }
        [JsonProperty("isOffset")]
        public bool IsOffset { get; set; }
        [JsonProperty("offsetType")]
        public string OffsetType { get; set; }
        [JsonProperty("isCycling")]
        public bool IsCycling { get; set; }
        /// <summary>
        /// Integer settings like this one default to 0 when their key is absent, so a missing value
        /// and an explicit 0 cannot be told apart.
        /// </summary>
        [JsonProperty("randomizationWindow")]
        public int RandomizationWindow { get; set; }
        [JsonProperty("minTemp")]
        public int MinTemp { get; set; }
        [JsonProperty("maxTemp")]
        public int MaxTemp { get; set; }
        /// <summary>
        /// The Zigbee temperature and offset flag are a separate pair from EventTemperature and
        /// IsOffset above.
        /// </summary>
        [JsonProperty("zigbeeTemperature")]
        public int ZigbeeTemperature { get; set; }
        [JsonProperty("zigbeeIsOffset")]
        public bool ZigbeeIsOffset { get; set; }
        [JsonProperty("onCyclingLength")]
        public int OnCyclingLength { get; set; }
        [JsonProperty("offCyclingLength")]
        public int OffCyclingLength { get; set; }
        [JsonProperty("cyclingRandomization")]
        public int CyclingRandomization { get; set; }
    }
}
