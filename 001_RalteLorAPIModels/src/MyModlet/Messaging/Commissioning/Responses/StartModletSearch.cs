/*
 * Start-modlet-search response; its data field carries only a SubType, where 0 is named StopSearch
 * and 1 StartSearch.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class StartModletSearch : APIResponse
    {
        [JsonProperty("data")]
        public StartModletSearchData Data;
    }
}
