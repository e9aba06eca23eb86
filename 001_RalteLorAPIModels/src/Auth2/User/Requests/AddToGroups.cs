using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a request to add a user to groups.
    /// </summary>
    public class AddToGroups
    {
        /// <summary>
        /// Name of the groups.
        /// </summary>
        [JsonProperty("groupNames")]
        public List<string> GroupNames { get; set; }
    }
}
