/*
 * Response carrying five optional string fields, among them a request id and a hash. None is
 * required, so each stays null unless set.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	/// <summary>API Response.</summary>
	public class PasswordReset : APIResponse
	{
		[JsonProperty("serverStatus")]
		public string ServerStatus;

		[JsonProperty("attempt")]
		public string Attempt;

		[JsonProperty("id")]
		public string Id;

		[JsonProperty("requestId")]
		public string RequestId;

		[JsonProperty("hash")]
		public string Hash;
	}
}
