/*
 * Invitation result that adds to APIResponse two address lists: addresses rejected as bad and
 * addresses whose delivery failed.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.User.Responses
{
	public class Invite : APIResponse
	{
		[Newtonsoft.Json.JsonProperty("badEmailAddresses")]
		public List<string> BadEmailAddresses { get; set; }

		[Newtonsoft.Json.JsonProperty("failedDelivery")]
		public List<string> FailedDelivery { get; set; }
	}
}
