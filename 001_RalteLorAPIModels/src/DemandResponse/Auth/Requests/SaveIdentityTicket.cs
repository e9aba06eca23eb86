/*
 * APIRequest plus a callback URL, client id and client secret, all marked Required.Always, so
 * Json.NET rejects a body that lacks any of them or sets one to null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Auth.Requests
{
    #region SaveIdentityTicket
    public class SaveIdentityTicket : APIRequest
    {
        [JsonProperty(PropertyName = "callbackURL", Required = Required.Always)]
        public string CallbackURL;

        [JsonProperty(PropertyName = "clientId", Required = Required.Always)]
        public string ClientId;

        [JsonProperty(PropertyName = "clientSecret", Required = Required.Always)]
        public string ClientSecret;
    }
    #endregion
}
