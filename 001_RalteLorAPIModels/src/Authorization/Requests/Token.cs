using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Request to get an access token to make calls to RSS APIs on behalf
    /// of a user.
    /// </summary>
    public class Token
    {
        /// <summary>
        /// <para>User email.  Required.</para>
        /// </summary>
        [Required]
        [JsonProperty("username")]
        public string Email { get; set; }

        /// <summary>
        /// <para>User password.  Required.</para>
        /// </summary>
        [Required]
        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// <para>Application identifer.  Required.</para>
        /// </summary>
        [Required]
        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        /// <summary>
        /// <para>The only valid value is: password.  Automatically set.</para>
        /// </summary>
        [Required]
        [JsonProperty("grant_type")]
        public string GrantType { get; }

        /// <summary>
        /// Creates a token request for the given user credentials.
        /// </summary>
        /// <param name="userEmail">User email.</param>
        /// <param name="userPassword">User password.</param>
        /// <param name="userClientId">Application identifier.</param>
        public Token(string userEmail, string userPassword, string userClientId)
        {
            Email = userEmail;
            Password = userPassword;
            ClientId = userClientId;
            // GrantType is get-only, so this constructor is the only place it is assigned. Every
            // request built here sends grant_type "password", and callers cannot change it.
            GrantType = "password";
        }
    }
}
