
/*
 * Request for the SMS consent status of one email address.
 */
namespace RalteLor.API.Models.SalesForce.Requests
{
	public class GetSmsNotificationConsent
	{
		[Newtonsoft.Json.JsonProperty("email")]
		public string Email;
	}
}
