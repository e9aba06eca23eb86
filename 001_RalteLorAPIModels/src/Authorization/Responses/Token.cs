using System;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response when requesting a token.
    /// </summary>
    public class Token : APIResponse
    {
        /// <summary>
        /// OAuth access token.
        /// </summary>
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// Time in seconds that the token is valid.
        /// </summary>
        [JsonProperty("expires_in")]
        public Int32 ExpiresIn { get; set; }

        /// <summary>
        /// Email address of the user associated with the request.
        /// </summary>
        [JsonProperty("userName")]
        public string UserName { get; set; }

        /// <summary>
        /// Date/time when the token was issued.
        /// </summary>
        [JsonProperty(".issued")]
        public DateTime Issued { get; set; }

        /// <summary>
        /// Date/time when the token expires.
        /// </summary>
        [JsonProperty(".expires")]
        public DateTime Expires { get; set; }
    }
}
