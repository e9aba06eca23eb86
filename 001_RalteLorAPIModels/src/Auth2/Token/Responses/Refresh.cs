using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using System;

namespace RalteLor.API.Models.Auth2.Token.Responses
{
    /// <summary>
    /// Represents public view of response from AWS for token refresh request.
    /// </summary>
    public class Refresh : APIResponse
    {
        /// <summary>
        /// The access token.
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
        /// <summary>
        /// The id token.
        /// </summary>
        [JsonProperty("idToken")]
        public string IdToken { get; set; }
        /// <summary>
        /// The number of seconds token expires.
        /// </summary>
        [JsonProperty("expiresIn")]
        public Int32 ExpiresIn { get; set; }
    }
}
