/*
 * Token refresh reply whose snake_case JSON names follow the OAuth 2.0 token response fields;
 * ExpiresIn is an int that reads 0 when the field is absent, and the strings stay null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.Auth.Responses
{
    #region GetRefreshedToken
    public class GetRefreshedToken : APIResponse
    {
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken;

        [JsonProperty(PropertyName = "expires_in")]
        public int ExpiresIn;

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken;

        [JsonProperty(PropertyName = "token_type")]
        public string TokenType;
    }
    #endregion
}
