/*
 * Response returning the temperature unit string and a boolean saying whether the SMS popup should
 * be shown.
 */
using System;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	public class GetMobilePreferences : APIResponse
	{
		[JsonProperty("temperatureUnitType")]
		public string TemperatureUnitType { get; set; }

		[JsonProperty("shouldShowSmsPopup")]
		public Boolean ShouldShowSmsPopup { get; set; }
	}
}
