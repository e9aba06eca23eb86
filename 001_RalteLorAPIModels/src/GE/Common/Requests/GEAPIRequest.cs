/*
 * Base request carrying an email and a program name. GetLastDeviceERD inherits from it.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common.Requests
{
    public class GEAPIRequest
    {
        [JsonProperty("emailAddress")]
        public string Email;
        [JsonProperty("programName")]
        public string ProgramName;
    }
}
