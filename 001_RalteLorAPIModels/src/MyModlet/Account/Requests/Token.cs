/*
 * Password-grant token request body that pairs a user's credentials with a client id.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Account.Requests
{
    public class Token
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("grant_type")]
        public string Grant_type { get; set; }

        [JsonProperty("client_id")]
        public string Client_id { get; set; }

#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// This is the only constructor, so every instance starts with grant_type fixed to
        /// "password". Callers pass the user name, the password and the client id.
        /// </summary>
        public Token(string u, string p, string clientId)
        {
            Username = u;
            Password = p;
            Grant_type = "password";
            Client_id = clientId;
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
