/*
 * Pairs an email with a validation code; both JSON keys must be present or deserialization fails.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Registration.Requests {
    public class ConfirmValidationChallenge {
        [JsonProperty("email"), JsonRequired]
        public string Email { get; set; }

        [JsonProperty("validationCode"), JsonRequired]
        public string ValidationCode { get; set; }
    }
}
