/*
 * Response returning the saved identity ticket with the client id, client secret and redirect URL
 * as public fields; unlike the request of the same name, none of them is marked required.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.Ecobee.Auth.Responses
{
    public class SaveIdentityTicket
    {
        [JsonProperty("identityTicket")]
        public string IdentityTicket;

        [JsonProperty("clientId")]
        public string ClientId;

        [JsonProperty("clientSecret")]
        public string ClientSecret;

        [JsonProperty("redirectURL")]
        public string RedirectURL;
    }
}
