/*
 * Same token fields as the refresh reply. With GEAPIResponse as the base, one type carries either
 * the token or the error and error_description.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Auth.Responses
{
    public class GetToken : GEAPIResponse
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
