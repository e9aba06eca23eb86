/*
 * Report response returning its whole result as one string.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SignupServer.Responses
{
    public class Report : APIResponse
    {
        public Report() : base() { }

        [Newtonsoft.Json.JsonProperty("resultString")]
        public string ResultString { get; set; }
    }
}
