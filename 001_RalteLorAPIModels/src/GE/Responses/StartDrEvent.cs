/*
 * Reply with one eventStartedAt timestamp, which is DateTime.MinValue if the key is absent.
 */
using Newtonsoft.Json;
using System;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.GE.Responses
{
    public class StartDrEvent : APIResponse
    {
        [JsonProperty("eventStartedAt")]
        public DateTime EventStartedAt { get; set; }        
    }
}
