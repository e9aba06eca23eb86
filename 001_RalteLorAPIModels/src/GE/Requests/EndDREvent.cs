/*
 * Carries the eventIds list as integers. The list is null if the key is missing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.GE.Requests
{
    public class EndDREvent
    {
        [JsonProperty("eventIds")]
        public List<int> EventIds { get; set; }
    }
}
