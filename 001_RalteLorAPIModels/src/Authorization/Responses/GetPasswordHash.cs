using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response from the request to get the hashed password.
    /// </summary>
    public class GetPasswordHash : APIResponse
    {
        /// <summary>
        /// The hashed version of the password.
        /// </summary>
        [JsonProperty("hash")]
        public string Hash { get; set; }
    }
}
