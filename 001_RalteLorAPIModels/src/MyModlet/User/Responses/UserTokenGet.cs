/*
 * Response carrying one token string, marked required, so deserializing a payload without it
 * fails.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	/// <summary>API Response.</summary>
	public class UserTokenGet : APIResponse
	{
		[JsonRequired]
		[JsonProperty("token")]
		public string Token;
	}
}
