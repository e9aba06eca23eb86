using Newtonsoft.Json;
using RalteLor.API.Models.Auth2.Token;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Respresents a system user's request to reset a password by confirming a proper code.
    /// </summary>
    public class ConfirmForgotPassword: APIRequest
    {
        /// <summary>
        /// The confirmation code previously received.
        /// </summary>
        [JsonProperty("confirmationCode")]
        public string ConfirmationCode { get; set; }
        /// <summary>
        /// The new password.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }
    }
}
