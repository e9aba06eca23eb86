/*
 * Response adding a redirect URL, read from redirectURL, to the EcobeeAPIResponse status.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalteLor.API.Models.Ecobee.Common.Responses;

namespace RalteLor.API.Models.Ecobee.Auth.Responses
{
    public class Register : EcobeeAPIResponse
    {
        [JsonProperty("redirectURL")]
        public string RedirectURL;
    }
}
