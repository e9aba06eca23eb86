/*
 * Names, by email, the user whose DR participation is requested.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Rewards.Requests {
    public class GetUserMacAddressDRParticipation {
        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
