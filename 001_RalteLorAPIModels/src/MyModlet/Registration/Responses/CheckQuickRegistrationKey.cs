/*
 * Response describing a quick registration key: the full key, its creation and activation times,
 * company, program and purchase channel names, company and user types, and a Wi-Fi flag. It has
 * the same fields and JSON keys as the CheckRegistrationKey response.
 */
using System;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Registration.Responses {
    public class CheckQuickRegistrationKey : APIResponse {
        [JsonProperty("registrationKey")]
        public string RegistrationKey { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Not nullable, so an absent activatedAt reads as DateTime.MinValue.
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

        [JsonProperty("userType")]
        public string UserType { get; set; }

        [JsonProperty("isWifi")]
        public bool IsWifi { get; set; }
        
    }
}
