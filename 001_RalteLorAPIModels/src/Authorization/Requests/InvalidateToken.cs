using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Request to invalidate a handle.  Deletes data from cache.
    /// </summary>
    public class InvalidateToken
    {
        /// <summary>
        /// <para>The handle.  Required.</para>
        /// </summary>
        [Required]
        [RegularExpression("[0-9a-zA-Z]{6}", ErrorMessage = "Must be an alphanumeric string of 6 characters")]
        [JsonProperty("handle")]
        public string Handle { get; set; }
    }
}
