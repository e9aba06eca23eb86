using Newtonsoft.Json;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Request to validate a username and password.
    /// </summary>
    public class ValidateUserLogin
    {
        /// <summary>
        /// A username, typically an email.  Required.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// A password.  Required.
        /// </summary>
        public string Password { get; set; }
    }
}
