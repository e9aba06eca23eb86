/*
 * Reply to the zip-code pull, which keeps its timestamp and status as strings and does not derive
 * from APIResponse.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.Program.Responses
{
    public class PullSytavioZipCodes
    {
        [JsonProperty("responseTS")]
        public string ResponseTS { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
