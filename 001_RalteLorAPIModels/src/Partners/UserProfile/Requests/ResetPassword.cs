/*
 * Request starting a password reset for the given email.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.UserProfile.Requests
{
    public class ResetPassword
    {
        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
