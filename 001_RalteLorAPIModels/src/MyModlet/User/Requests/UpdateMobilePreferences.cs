/*
 * Request carrying one temperature unit string under "temperatureUnitType".
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	public class UpdateMobilePreferences
	{
		[JsonProperty("temperatureUnitType")]
		public string TemperatureUnitType { get; set; }
	}
}
