/*
 * Login request body; the JSON must contain non-null email and password values, or deserialization
 * throws.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Account.Requests
{
    public class LoginUser
    {
        [JsonProperty("email")]
        [JsonRequired]
        public string Email { get; set; }

        [JsonProperty("password")]
        [JsonRequired]
        public string Password { get; set; }
    }
}
