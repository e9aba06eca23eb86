/*
 * Base response that adds a nested status object, holding a numeric code and a message, to
 * APIResponse; every response class derived from it inherits that status.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Ecobee.Common.Responses
{
    public class EcobeeAPIResponse : APIResponse
    {
        /// <summary>
        /// Stays null when the status key is absent.
        /// </summary>
        [JsonProperty("status")]
        public Status EcobeeStatus { get; set; }
    }

    public class Status
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
