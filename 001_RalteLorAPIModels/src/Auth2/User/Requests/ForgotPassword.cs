using Newtonsoft.Json;
using RalteLor.API.Models.Auth2.Token;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a system user's request to reset a password by generating a verification code.
    /// </summary>
    public class ForgotPassword : APIRequest
    {
        /// <summary>
        /// The client id to assocaited with the user store
        /// </summary>
        [JsonProperty("clientId")]
        public ClientIdTypes? ClientId { get; set; }
    }
}
