/*
 * Request carrying one MAC address string under the JSON name "modletMacAddress".
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	public class WiFiModletDRStatusGet
	{
		[JsonProperty("modletMacAddress")]
		public string ModletMacAddress { get; set; }
	}
}
