/*
 * Client-token reply using OAuth 2.0 key names; it derives from the Dalbera APIResponse, so
 * errCode and errMsg sit beside error and error_description. ExpiresIn is kept as a string.
 */
using RalteLor.API.Models.Dalbera.Common.Responses;

namespace RalteLor.API.Models.Dalbera.Auth.Responses
{
	public class GetClientToken : APIResponse
	{
		#region Properties
		[Newtonsoft.Json.JsonProperty("access_token")]
		public string AccessToken { get; set; }

		[Newtonsoft.Json.JsonProperty("token_type")]
		public string TokenType { get; set; }

		[Newtonsoft.Json.JsonProperty("expires_in")]
		public string ExpiresIn { get; set; }

		[Newtonsoft.Json.JsonProperty("error")]
		public string Error { get; set; }

		[Newtonsoft.Json.JsonProperty("error_description")]
		public string ErrorDescription { get; set; }

		#endregion Properties
	}
}
