/*
 * Response listing demand-response groups, each made of an integer id and a name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.DemandResponse.Responses
{
    public class GetDemandResponseGroupResponse
    {
        [JsonProperty("groups")]
        public List<DemandResponseEventGroup> groups;

        /// <summary>
        /// Starting with an empty list means a body without "groups" yields an empty list, not
        /// null; an explicit null in the JSON still replaces it.
        /// </summary>
        public GetDemandResponseGroupResponse()
        {
            groups = new List<DemandResponseEventGroup>();
        }
    }

    public class DemandResponseEventGroup
    {
        [JsonProperty("id")]
        public int id;
        [JsonProperty("name")]
        public string name;
    }
}
