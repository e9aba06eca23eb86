/*
 * Response echoing an email with a list of MacAddressDRParticipation entries; the list is not
 * created here, so it stays null until set.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Rewards.Responses {
    public class GetUserMacAddressDRParticipation : APIResponse {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("macAddressDRParticipations")]
        public List<MacAddressDRParticipation> MacAddressDRParticipations { get; set; }
    }
}
