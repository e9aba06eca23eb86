/*
 * Login request body, serialized as a JSON object with "username" and "password" members.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Auth.Requests
{
    public class Login
    {
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }
    }

}
