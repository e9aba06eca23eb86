/*
 * Account lookup by sfId, which must be present; the email may be left out.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Registration.Requests {
    //optional-email
    public class AccountDetailLookup {
        [JsonProperty("sfId"), JsonRequired]
        public string SFId;
        [JsonProperty("emailAddress")]
        public string EmailAddress;
    }
}
