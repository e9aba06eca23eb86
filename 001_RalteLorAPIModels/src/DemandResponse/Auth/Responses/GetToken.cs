/*
 * Token reply with an access token, its lifetime, a refresh token and a backend URL under
 * OAuth-style snake_case names; unlike the refresh reply, it has no token_type.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.Auth.Responses
{
    #region GetToken
    public class GetToken : APIResponse
    {
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken;

        [JsonProperty(PropertyName = "expires_in")]
        public int ExpiresIn;

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken;

        [JsonProperty(PropertyName = "oauth2_backend_url")]
        public string Oauth2BackendUrl;
    }
    #endregion
}
