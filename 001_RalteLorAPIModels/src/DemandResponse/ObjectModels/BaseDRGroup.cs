/*
 * Abstract group shape shared by the vendors. It is generic over the user type, so each vendor's
 * group holds a list of its own DRUser, and Users stays null unless set.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.DemandResponse.ObjectModels
{
    public abstract class BaseDRGroup<TUser>
    {
        [JsonProperty("groupId")]
        public int GroupId { get; set; }
        [JsonProperty("groupName")]
        public string GroupName { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("users")]
        public List<TUser> Users { get; set; }
        [JsonProperty("isTest")]
        public bool IsTest { get; set; }
    }
}
