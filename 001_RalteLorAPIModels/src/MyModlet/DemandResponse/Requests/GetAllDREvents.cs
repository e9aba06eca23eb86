/*
 * Request listing DR events for the program named in programName.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class GetAllDREvents
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
    }
}
