/*
 * Registration reply built on the common APIResponse, not the Dalbera one, adding an email
 * address, a redirect URL and a technology email.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Dalbera.Auth.Responses
{
	public class Register : APIResponse
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("emailAddress")]
		public string EmailAddress;

		[Newtonsoft.Json.JsonProperty("redirectURL")]
		public string RedirectURL;

		[Newtonsoft.Json.JsonProperty("technologyEmail")]
		public string TechnologyEmail { get; set; }

		#endregion
	}
}
