/*
 * A five-string JSON body whose keys are all JsonRequired. Newtonsoft.Json rejects a payload that
 * lacks any of them and refuses to write any of them as null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Requests;

namespace RalteLor.API.Models.GE.Auth.Requests
{
    public class SaveIdentityTicket
    {
        [JsonProperty("program"), JsonRequired]
        public string Program;
        [JsonProperty("emailAddress"), JsonRequired]
        public string EmailAddress;
        [JsonProperty("callbackURL"), JsonRequired]
        public string CallbackURL;
        [JsonProperty("clientId"), JsonRequired]
        public string ClientId;
        [JsonProperty("clientSecret"), JsonRequired]
        public string ClientSecret;
    }
}
