/*
 * Request completing a password reset. All three fields use Required.Always, so deserializing a
 * body that omits any of them or sets one to null throws.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.UserProfile.Requests
{
    public class CompletePasswordReset
    {
        [JsonProperty("email", Required = Required.Always)]
        public string Email { get; set; }

        [JsonProperty("password", Required = Required.Always)]
        public string Password { get; set; }

        [JsonProperty("hash", Required = Required.Always)]
        public string Hash { get; set; }
    }
}
