using Newtonsoft.Json;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Request to get the hashed value of an un-hashed password.
    /// </summary>
    public class GetPasswordHash
    {
        /// <summary>
        /// The un-hashed password.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get; set; }
    }
}
