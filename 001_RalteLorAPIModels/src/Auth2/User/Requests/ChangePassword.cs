using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a request to change a user password.
    /// </summary>
    public class ChangePassword
    {
        /// <summary>
        /// The user's access token.
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        /// <summary>
        /// Existing password.
        /// </summary>
        [JsonProperty("previousPassword")]
        public string PreviousPassword { get; set; }

        /// <summary>
        /// New password.
        /// </summary>
        [JsonProperty("proposedPassword")]
        public string ProposedPassword { get; set; }
    }
}
