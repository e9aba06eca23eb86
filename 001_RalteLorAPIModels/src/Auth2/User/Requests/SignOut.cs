using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a request to sign a user out.
    /// </summary>
    public class SignOut
    {
        /// <summary>
        /// The user's access token.
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
    }
}
