/*
 * Login response: the shared base response fields plus an "authToken" string.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.CalAmp.Common.Responses;

namespace RalteLor.API.Models.CalAmp.Auth.Responses
{
    public class Login : CalAmpAPIResponse
    {
        [JsonProperty(PropertyName = "authToken")]
        public string AuthToken { get; set; }
    }
}
