using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a request to get a user.
    /// </summary>
    public class Get
    {
        /// <summary>
        /// The user's access token.
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
    }
}
