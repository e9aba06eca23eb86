/*
 * Registration reply carrying the email address and a redirect URL, both public fields that start
 * null.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.Auth.Responses
{
    #region Register
    public class Register : APIResponse
    {
        [JsonProperty(PropertyName = "emailAddress")]
        public string EmailAddress;

        [JsonProperty(PropertyName = "redirectURL")]
        public string RedirectURL;
    }
    #endregion
}
