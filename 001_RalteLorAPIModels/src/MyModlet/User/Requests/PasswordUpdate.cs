/*
 * Request with an optional account email and required current and new passwords; a missing
 * password property makes deserialization throw.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class PasswordUpdate
	{
		[JsonProperty("accountEmail")]
		public string AccountEmail;

		[JsonRequired]
		[JsonProperty("currentPassword")]
		public string CurrentPassword;

		[JsonRequired]
		[JsonProperty("newPassword")]
		public string NewPassword;
	}
}
