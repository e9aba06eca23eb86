/*
 * Response listing timezone names as strings; the list starts null until it is assigned.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Registration.Responses {
    public class TimezonesGet : APIResponse {
        [JsonProperty("timezones")]
        public List<string> Timezones;
    }
}
