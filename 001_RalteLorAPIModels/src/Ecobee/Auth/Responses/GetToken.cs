/*
 * Token response built on EcobeeAPIResponse, using the snake_case keys access_token, expires_in,
 * refresh_token and token_type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalteLor.API.Models.Ecobee.Common.Responses;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.Ecobee.Auth.Responses
{
    public class GetToken : EcobeeAPIResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken;

        /// <summary>
        /// ExpiresIn is a non-nullable int, so a missing expires_in reads as 0.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn;

        [JsonProperty("refresh_token")]
        public string RefreshToken;

        [JsonProperty("token_type")]
        public string TokenType;
    }
}
