using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response for a successful request to retrieve an auth token using a handle.
    /// </summary>
    public class RetrieveToken : APIResponse
    {
        /// <summary>
        /// The OAuth token.
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
