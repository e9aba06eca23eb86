using Newtonsoft.Json;
using RalteLor.API.Models.Auth2.Token;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a signup request for a user.
    /// </summary>
    public class SignUp: APIRequest
    {
        /// <summary>
        /// The password of the system User.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// The client id to assocaited with the user store
        /// </summary>
        [JsonProperty("clientId")]
        public ClientIdTypes? ClientId { get; set; }
    }
}
