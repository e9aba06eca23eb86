/*
 * Response listing group names, as plain strings, under the JSON key groups.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    public class GetAllDRGroups : APIResponse
    {
        [JsonProperty("groups")]
        public List<string> Groups;
    }
}
