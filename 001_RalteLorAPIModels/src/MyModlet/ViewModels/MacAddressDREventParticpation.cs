/*
 * JSON shape pairing a user email and its Wi-Fi and ZigBee MAC addresses with a list of DR event
 * records. Each record holds an event date and an integer participation percentage.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class MacAddressDRParticipation
    {
        [JsonProperty("email")]
        public string  Email { get; set; }

        [JsonProperty("wifiMacaddress")]
        public string WifiMacAddress { get; set; }

        [JsonProperty("zigBeeMacAddress")]
        public string ZigbeeMacAddress { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null until assigned.
        /// </summary>
        [JsonProperty("drEventParticpations")]
        public List<DREventParticipation> dREventParticipations { get; set; }
    }

    public class DREventParticipation
    {
        [JsonProperty("eventDate")]
        public DateTime  EventDate { get; set; }

        [JsonProperty("percentParticipated")]
        public int PercentParticipated { get; set; }
    }

}
