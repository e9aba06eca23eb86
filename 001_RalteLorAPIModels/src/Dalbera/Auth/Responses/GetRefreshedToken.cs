/*
 * Refresh reply derived from CloudAPIResponse; ExpiresIn is an int here, so it reads as 0 when
 * expires_in is absent.
 */
using RalteLor.API.Models.Dalbera.Common.Responses;

namespace RalteLor.API.Models.Dalbera.Auth.Responses
{
	public class GetRefreshedToken : CloudAPIResponse
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("access_token")]
		public string AccessToken;

		[Newtonsoft.Json.JsonProperty("expires_in")]
		public int ExpiresIn;

		[Newtonsoft.Json.JsonProperty("refresh_token")]
		public string RefreshToken;

		[Newtonsoft.Json.JsonProperty("token_type")]
		public string TokenType;

		#endregion
	}
}
