
/*
 * Request to send an email verification, carrying an account id and the email address.
 */
namespace RalteLor.API.Models.Zapier.Requests
{
    public class SendEmailVerification
    {
        public SendEmailVerification() { }

        [Newtonsoft.Json.JsonProperty("accountId")]
        public string AccountId { get; set; }

        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }
    }
}
