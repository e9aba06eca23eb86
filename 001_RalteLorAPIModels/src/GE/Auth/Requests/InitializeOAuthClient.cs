/*
 * A JSON body with a client id, secret and redirection URI. Only clientId is JsonRequired, so the
 * other two may be absent or null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Requests;

namespace RalteLor.API.Models.GE.Auth.Requests
{
    public class InitializeOAuthClient
    {
        [JsonProperty("clientId"), JsonRequired]
        public string ClientId;
        [JsonProperty("clientSecret")]
        public string ClientSecret;
        [JsonProperty("redirectionURI")]
        public string RedirectionURI;
    }
}
