/*
 * Identity ticket reply carrying the ticket, the client id and secret, and a redirect URL; unlike
 * the matching request, none of these is required when deserializing.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.Auth.Responses
{
    #region SaveIdentityTicket
    public class SaveIdentityTicket : APIResponse
    {
        [JsonProperty(PropertyName = "identityTicket")]
        public string IdentityTicket;

        [JsonProperty(PropertyName = "clientId")]
        public string ClientId;

        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret;

        [JsonProperty(PropertyName = "redirectURL")]
        public string RedirectURL;
    }
    #endregion
}
