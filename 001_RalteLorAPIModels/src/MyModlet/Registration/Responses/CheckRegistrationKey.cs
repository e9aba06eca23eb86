/*
 * Response to a registration key check, giving the key with its creation and activation times,
 * company name and type, program and program database names, purchase channel, user type and a
 * Wi-Fi flag.
 */
using Newtonsoft.Json;
using System;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Registration.Responses {
    public class CheckRegistrationKey : APIResponse {
        [JsonProperty("registrationKey")]
        public string RegistrationKey { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Not nullable, so when no time is given it holds DateTime.MinValue.
        /// </summary>
        [JsonProperty("activatedAt")]
        public DateTime ActivatedAt { get; set; }

        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        [JsonProperty("programName")]
        public string ProgramName { get; set; }

        [JsonProperty("programDbName")]
        public string ProgramDbName { get; set; }

        [JsonProperty("purchaseChannelName")]
        public string PurchaseChannelName { get; set; }

        [JsonProperty("companyType")]
        public string CompanyType { get; set; }

        //this is both OEM or UTILITY
        [JsonProperty("userType")]
        public string UserType { get; set; }

        /// <summary>
        /// A missing isWifi deserializes as false.
        /// </summary>
        [JsonProperty("isWifi")]
        public bool IsWifi { get; set; }
    }
}
