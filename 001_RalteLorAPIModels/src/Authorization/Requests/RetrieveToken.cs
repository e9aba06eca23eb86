using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Authorization.Requests
{
    /// <summary>
    /// Request to retrieve a previously stored token.
    /// </summary>
    public class RetrieveToken
    {
        /// <summary>
        /// <para>A unique identifer.  Required.</para>
        /// </summary>
        [Required]
        [RegularExpression("[0-9a-zA-Z]{6}", ErrorMessage = "Must be an alphanumeric string of 6 characters")]
        [JsonProperty("handle")]
        public string Handle { get; set; }
    }
}
