/*
 * Form defining a group of users for one technology, with a description, a test flag and the
 * member list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DrGroupForm
    {
        [JsonProperty("technology")]
        public string Technology { get; set; }
        [JsonProperty("groupId")]
        public int GroupId { get; set; }
        [JsonProperty("groupName")]
        public string GroupName { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        /// <summary>
        /// Each entry is a DrUserForm, so one user without salesForceAccountId makes the whole
        /// group fail to deserialize.
        /// </summary>
        [JsonProperty("users")]
        public List<DrUserForm> Users { get; set; }
        [JsonProperty("isTest")]
        public bool IsTest { get; set; }
    }
}
