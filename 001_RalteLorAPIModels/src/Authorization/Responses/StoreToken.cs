using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response to a request to store a token to get data later on.
    /// </summary>
    public class StoreToken : APIResponse
    {
        /// <summary>
        /// Handle to the token.
        /// </summary>
        [JsonProperty("handle")]
        public string Handle { get; set; }
    }
}
