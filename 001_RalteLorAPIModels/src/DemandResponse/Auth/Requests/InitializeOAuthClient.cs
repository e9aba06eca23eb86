/*
 * APIRequest plus the client id, secret and redirection URI used to set up an OAuth client.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Auth.Requests
{
    #region InitOAuthClient
    public class InitializeOAuthClient : APIRequest
    {
        /// <summary>
        /// Required.Always makes Json.NET throw during deserialization when clientId is missing or
        /// null; the secret and URI may be left out.
        /// </summary>
        [JsonProperty(PropertyName = "clientId", Required = Required.Always)]
        public string ClientId;

        [JsonProperty(PropertyName = "clientSecret")]
        public string ClientSecret;

        [JsonProperty(PropertyName = "redirectionURI")]
        public string RedirectionURI;
    }
    #endregion
}
