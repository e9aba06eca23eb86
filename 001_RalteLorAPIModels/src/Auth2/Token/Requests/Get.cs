using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Auth2.Token.Requests
{
    /// <summary>
    /// Represents public view of request to AWS.
    /// </summary>
    public class Get
    {
        /// <summary>
        /// The system user's user name.  Basically the email.  Required.
        /// </summary>
        [JsonProperty("username")]
        public string Username { get; set; }

        /// <summary>
        /// The system user plain text password.  Required.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// The client Id associated with the user.  Required.
        /// </summary>
        [JsonProperty("clientId")]
        public ClientIdTypes? ClientId { get; set; }
    }
}
