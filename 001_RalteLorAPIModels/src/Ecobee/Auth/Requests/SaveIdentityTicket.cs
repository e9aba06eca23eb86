/*
 * Request fields for saving an identity ticket, all five held as public fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.Ecobee.Auth.Requests
{
    public class SaveIdentityTicket
    {
        /// <summary>
        /// Every field carries JsonRequired, so deserialization throws a JsonSerializationException
        /// if any one of the five keys is missing or null.
        /// </summary>
        [JsonRequired]
        [JsonProperty("program")]
        public string Program;

        [JsonRequired]
        [JsonProperty("emailAddress")]
        public string EmailAddress;

        [JsonRequired]
        [JsonProperty("callbackURL")]
        public string CallbackURL;

        [JsonRequired]
        [JsonProperty("clientId")]
        public string ClientId;

        [JsonRequired]
        [JsonProperty("clientSecret")]
        public string ClientSecret;
    }
}
