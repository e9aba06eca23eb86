/*
 * Links a user's email to a Wi-Fi MAC address and a ZigBee MAC address. It also holds a list of
 * online stretches, each given as a start date and a number of days.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Rewards.ViewModels;

namespace RalteLor.API.Models.Partners.ViewModels
{

    public class MacAddressOnlineDays
    {
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("wifiMacaddress")]
        public string WifiMacAddress { get; set; }
        [JsonProperty("zigBeeMacAddress")]
        public string ZigbeeMacAddress { get; set; }
        [JsonProperty("onlineDays")]
        public List<OnlineDays> OnlineDays { get; set; }
    }

    public class OnlineDays
    {
        [JsonProperty("startDate")]
        public DateTime StartDate { get; set; }
        [JsonProperty("numDays")]
        public int NumDays { get; set; }
    }
}
