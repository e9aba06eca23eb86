
/*
 * Request turning SMS consent on or off for an email.
 */
namespace RalteLor.API.Models.SalesForce.Requests
{
	public class SetSmsNotificationConsent
	{
		[Newtonsoft.Json.JsonProperty("email")]
		public string Email;

		[Newtonsoft.Json.JsonProperty("consentStatus")]
		public bool ConsentStatus;
	}
}
