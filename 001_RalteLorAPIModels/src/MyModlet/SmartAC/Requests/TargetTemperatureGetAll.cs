/*
 * Request carrying one MAC address string under the JSON name "dongleMacAddress".
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	public class TargetTemperatureGetAll
	{
		[JsonProperty("dongleMacAddress")]
		public string DongleMacAddress { get; set; }
	}
}
