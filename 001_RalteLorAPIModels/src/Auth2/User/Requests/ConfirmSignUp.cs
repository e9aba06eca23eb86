using Newtonsoft.Json;
using RalteLor.API.Models.Auth2.Token;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a system user's request to confirm a sign up attempt.
    /// </summary>
    public class ConfirmSignUp: APIRequest
    {
        /// <summary>
        /// The confirmation code of the system User.
        /// </summary>
        [JsonProperty("confirmationCode")]
        public string ConfirmationCode { get; set; }
        /// <summary>
        /// The client id to assocaited with the user store
        /// </summary>
        [JsonProperty("clientId")]
        public ClientIdTypes? ClientId { get; set; }
    }
}
