/*
 * OAuth client settings held as public fields, of which only clientId is required.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.Ecobee.Auth.Requests
{
    public class InitializeOAuthClient
    {
        /// <summary>
        /// Deserialization throws if clientId is missing or null, while clientSecret and
        /// redirectionURI may be absent.
        /// </summary>
        [JsonRequired]
        [JsonProperty("clientId")]
        public string ClientId;

        [JsonProperty("clientSecret")]
        public string ClientSecret;

        [JsonProperty("redirectionURI")]
        public string RedirectionURI;
    }
}
