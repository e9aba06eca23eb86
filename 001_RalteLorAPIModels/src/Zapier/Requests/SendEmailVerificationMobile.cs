
/*
 * Mobile email verification request, carrying a validation code and the email it belongs to.
 */
namespace RalteLor.API.Models.Zapier.Requests
{
    public class SendEmailVerificationMobile
    {
        public SendEmailVerificationMobile() { }

        [Newtonsoft.Json.JsonProperty("validationCode")]
        public string ValidationCode { get; set; }

        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }
    }
}
