/*
 * Reply holding an identity ticket, client id and redirect URL; it has no APIResponse base, so it
 * carries no error fields.
 */
namespace RalteLor.API.Models.Dalbera.Auth.Responses
{
	public class SaveIdentityTicket
	{

		#region Properties

		[Newtonsoft.Json.JsonProperty("identityTicket")]
		public string IdentityTicket;

		[Newtonsoft.Json.JsonProperty("clientId")]
		public string ClientId;

		[Newtonsoft.Json.JsonProperty("redirectURL")]
		public string RedirectURL;

		#endregion

	}
}
