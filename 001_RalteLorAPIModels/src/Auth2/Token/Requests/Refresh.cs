using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Auth2.Token.Requests
{
    /// <summary>
    /// Represents public view of request to AWS for getting a new token using refresh token.
    /// </summary>
    public class Refresh
    {
        /// <summary>
        /// The refresh token.  Required.
        /// </summary>
        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }
    }
}
