/*
 * Generic response adding attempt, id and request_id strings under their own names, and a status
 * string read from the status key into serverStatus.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Zapier.Responses
{
    public class Standard : APIResponse
    {
        public Standard() { }

        public string attempt { get; set; }
        public string id { get; set; }
        public string request_id { get; set; }

        [Newtonsoft.Json.JsonProperty("status")]
        public string serverStatus { get; set; }
    }
}
