/*
 * Request fetching one user profile by username.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.UserProfile.Requests
{
    public class Get
    {
        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
