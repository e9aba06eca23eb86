/*
 * Base request with an email and a program name, using the same keys as GEAPIRequest.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.LGE.Common.Requests
{
    public class LGEAPIRequest
    {
        [JsonProperty("emailAddress")]
        public string Email;
        [JsonProperty("programName")]
        public string ProgramName;
    }
}
