/*
 * Adds email, redirect URL and technology email to the shared GEAPIResponse fields.
 * Newtonsoft.Json maps the one property and the plain fields alike.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Auth.Responses
{
    public class Register : GEAPIResponse
    {
        [JsonProperty("emailAddress")]
        public string EmailAddress;

        [JsonProperty("redirectURL")]
        public string RedirectURL;

        [JsonProperty("technologyEmail")]
        public string TechnologyEmail { get; set; }
    }
}
