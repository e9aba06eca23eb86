/*
 * Same eventIds list as DREventsToEnd, as a separate type derived from APIResponse.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.GE.Responses
{
    public class DREventsToStart : APIResponse
    {
        [JsonProperty("eventIds")]
        public List<int> EventIds { get; set; }
    }
}
