/*
 * Password-grant token request body like Token, but without a client id.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Account.Requests
{
    public class TokenRewards
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("grant_type")]
        public string Grant_type { get; set; }

#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// This is the only constructor, so grant_type is always "password". Callers supply only
        /// the user name and password.
        /// </summary>
        public TokenRewards(string u, string p)
        {
            Username = u;
            Password = p;
            Grant_type = "password";
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
