using Newtonsoft.Json;
using RalteLor.API.Models.Auth2.ObjectModels;
using RalteLor.API.Models.Common.Responses;
using System.Collections.Generic;

namespace RalteLor.API.Models.Auth2.Admin.Responses
{
    /// <summary>
    /// Represents a response for a list of users in system user pools.
    /// </summary>
    public class ListUsers : APIResponse
    {
        /// <summary>
        /// List of users in the system user pools associated with the client id.
        /// </summary>
        [JsonProperty("users")]
        public List<CognitoUser> Users { get; set; }
        /// <summary>
        /// Token to return the next page of additional people in the list.
        /// </summary>
        [JsonProperty("paginationToken")]
        public string PaginationToken { get; set; }
    }
}
