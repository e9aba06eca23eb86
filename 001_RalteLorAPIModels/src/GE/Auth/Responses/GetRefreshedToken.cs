/*
 * Token reply mapped from snake_case keys on top of GEAPIResponse, so a failed call can fill the
 * error fields in the same object instead. ExpiresIn stays 0 when expires_in is absent.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Auth.Responses
{
    public class GetRefreshedToken : GEAPIResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken;
        [JsonProperty("expires_in")]
        public int ExpiresIn;
        [JsonProperty("refresh_token")]
        public string RefreshToken;
        [JsonProperty("token_type")]
        public string TokenType;
    }
}
