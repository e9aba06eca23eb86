/*
 * Request body holding a group name and a list serialized under the singular key
 * streamApplicationName.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class AddDRGroupModletsToStreamReference
    {
        [JsonProperty("groupName")]
        public string GroupName;

        [JsonProperty("streamApplicationName")]
        public List<string> StreamApplicationNames;
    }
}
