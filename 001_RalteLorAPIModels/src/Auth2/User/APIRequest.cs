using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.User
{
    /// <summary>
    /// Represents the foundation of all requests in this controller.
    /// </summary>
    public class APIRequest
    {
        /// <summary>
        /// The email of the system user.
        /// </summary>
        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
