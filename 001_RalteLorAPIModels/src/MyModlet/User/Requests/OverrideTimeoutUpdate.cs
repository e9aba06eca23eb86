/*
 * Request with a timeout in minutes and a user id. Neither is required, so absent values stay
 * zero.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class OverrideTimeoutUpdate
	{
		[JsonProperty("overrideTimeoutInMinutes")]
		public int OverrideTimeoutInMinutes;

		[JsonProperty("userId")]
		public int UserId;
	}
}
