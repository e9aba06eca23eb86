/*
 * Result of a user-creation call, serialized with Newtonsoft under readable keys that contain
 * spaces. It reports success or a failure reason, whether a new password was generated and its
 * value, the user's names, a linked account id, two email addresses and a primary-user flag.
 */
namespace RalteLor.API.Models.Rewards.API.User.Responses
{
    public class CreateUserResponse
    {
		[Newtonsoft.Json.JsonProperty("Success")]
        public bool success;

		[Newtonsoft.Json.JsonProperty("New password created")]
        public bool newPasswordCreated;

		[Newtonsoft.Json.JsonProperty("New password")]
        public string newPassword;

		[Newtonsoft.Json.JsonProperty("Reason for failure")]
        public string errorMessage;

		[Newtonsoft.Json.JsonProperty("First name")]
        public string firstName;

		[Newtonsoft.Json.JsonProperty("Last name")]
        public string lastName;

		[Newtonsoft.Json.JsonProperty("SalesForce accountId")]
        public string salesForceAccountId;

		[Newtonsoft.Json.JsonProperty("MyModlet email")]
        public string myModletEmail;

		[Newtonsoft.Json.JsonProperty("SalesForce email")]
        public string salesForceEmail;

		[Newtonsoft.Json.JsonProperty("Is primary user")]
        public bool isPrimary;
    }
}
