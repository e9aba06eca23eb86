/*
 * Request naming a program, sent as a public field under the snake_case key program_name.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.DemandResponse.Requests
{
    public class GetDemandResponseGroupRequest
    {
        [JsonProperty(PropertyName = "program_name")]
        public string programName;
    }
}
