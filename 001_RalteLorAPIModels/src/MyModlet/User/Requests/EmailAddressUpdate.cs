/*
 * Request with current and new email addresses. Both are required, so deserialization throws if
 * either property is absent.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class EmailAddressUpdate
	{
		[JsonRequired]
		[JsonProperty("currentEmailAddress")]
		public string CurrentEmailAddress;

		[JsonRequired]
		[JsonProperty("newEmailAddress")]
		public string NewEmailAddress;
	}
}
