
/*
 * Login request with a sign-in URL, an email and an optional first name; deserialization throws
 * when the URL or the email is missing or null.
 */
namespace RalteLor.API.Models.Zapier.Requests
{
    public class BYODUserLogin
    {
        public BYODUserLogin() { }
       
        [Newtonsoft.Json.JsonProperty("signInUrl"), Newtonsoft.Json.JsonRequired]
        public string SignInURL { get; set; }

        [Newtonsoft.Json.JsonProperty("email"), Newtonsoft.Json.JsonRequired]
        public string Email { get; set; }

        [Newtonsoft.Json.JsonProperty("firstName")]
        public string FirstName { get; set; }
    }
}
