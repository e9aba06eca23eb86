using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a request to update user attributes.
    /// </summary>
    public class Update
    {
        /// <summary>
        /// The user's access token.
        /// </summary>
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        /// <summary>
        /// The attributes of the user.
        /// </summary>
        [JsonProperty("userAttributes")]
        public ObjectModels.User UserAttributes { get; set; }
    }
}
