/*
 * Request selecting the program whose network mapping rows are returned.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ProgramData.Requests
{
    public class GetNetworkMappingInfo
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
    }
}
