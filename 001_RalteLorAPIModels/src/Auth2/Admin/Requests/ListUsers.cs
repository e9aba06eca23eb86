using Newtonsoft.Json;
using RalteLor.API.Models.Auth2.Token;
using System.Collections.Generic;

namespace RalteLor.API.Models.Auth2.Admin.Requests
{
    /// <summary>
    /// Represents a request to ask system user pool for a list of users.
    /// </summary>
    public class ListUsers
    {
        /// <summary>
        /// List of attributes to return for those users that are returned in the list.
        /// </summary>
        [JsonProperty("attributesToGet")]
        public List<string> AttributesToGet { get; set; }
        /// <summary>
        /// Simple filter to return specific users based usernames delimited by '|'.
        /// </summary>
        [JsonProperty("filter")]
        public string Filter { get; set; }
        /// <summary>
        /// Token to return the next page of additional people in the list.
        /// </summary>
        [JsonProperty("paginationToken")]
        public string PaginationToken { get; set; }
        /// <summary>
        /// Maximum number of records to return.  Between 1 and 60.
        /// </summary>
        [JsonProperty("limit")]
        public int Limit { get; set; }
    }
}
