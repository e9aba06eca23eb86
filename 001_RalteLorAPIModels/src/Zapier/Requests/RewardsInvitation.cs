
/*
 * Request carrying the email address to send an invitation to.
 */
namespace RalteLor.API.Models.Zapier.Requests
{
    public class RewardsInvitation
    {
        public RewardsInvitation() { }

        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }
    }
}
