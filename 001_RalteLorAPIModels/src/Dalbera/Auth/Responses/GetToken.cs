/*
 * Token reply derived from CloudAPIResponse, adding access and refresh tokens, an int ExpiresIn, a
 * backend URL and a user id. UserId is a property while the rest are public fields, and Newtonsoft
 * maps both kinds.
 */
using RalteLor.API.Models.Dalbera.Common.Responses;

namespace RalteLor.API.Models.Dalbera.Auth.Responses
{
	public class GetToken : CloudAPIResponse
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("access_token")]
		public string AccessToken;

		[Newtonsoft.Json.JsonProperty("expires_in")]
		public int ExpiresIn;

		[Newtonsoft.Json.JsonProperty("refresh_token")]
		public string RefreshToken;

		[Newtonsoft.Json.JsonProperty("oauth2_backend_url")]
		public string Oauth2BackendUrl;

		[Newtonsoft.Json.JsonProperty("user_id")]
		public string UserId { get; set; }

		#endregion
	}
}
