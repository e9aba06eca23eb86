/*
 * Carries an identity ticket string plus client id, client secret and redirect URL, on top of the
 * shared GEAPIResponse error fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Auth.Responses
{
    public class SaveIdentityTicket : GEAPIResponse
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
