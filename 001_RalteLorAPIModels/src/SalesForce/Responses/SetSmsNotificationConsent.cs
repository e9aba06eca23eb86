/*
 * Response returning the consent status that was in place before the change.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet;

namespace RalteLor.API.Models.SalesForce.Responses
{
	public class SetSmsNotificationConsent : APIResponse
	{
		[Newtonsoft.Json.JsonProperty("previousStatus")]
		public SmsNotificationConsentStatus PreviousStatus;
	}
}
