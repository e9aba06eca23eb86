/*
 * Request carrying a required integer user id; deserialization fails without it.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class Delete
	{
		[JsonRequired]
		[JsonProperty("userId")]
		public int UserId;
	}
}
