/*
 * Response giving an email's SMS consent as a SmsNotificationConsentStatus value.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet;

namespace RalteLor.API.Models.SalesForce.Responses
{
	public class GetSmsNotificationConsent : APIResponse
	{
		[Newtonsoft.Json.JsonProperty("consentStatus")]
		public SmsNotificationConsentStatus ConsentStatus;
	}
}
