/*
 * Request selecting the program whose daily report is returned.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ProgramData.Requests
{
    public class GetDailyReport
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
    }
}
