/*
 * Same eventIds integer list as EndDREvent, under its own type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.GE.Requests
{
    public class StartDrEvents
    {
        [JsonProperty("eventIds")]
        public List<int> EventIds { get; set; }
    }
}
