using Newtonsoft.Json;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Represents the request to remove all data in the cache.
    /// </summary>
    public class RemoveCachedData
    {
        /// <summary>
        /// <para>User's email.</para>
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
