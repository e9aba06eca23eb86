/*
 * Response reporting an integer id under "dreId", a MAC address string and an opted-in flag, on
 * top of the shared API response.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.SmartAC.Responses
{
	public class WiFiModletDRStatusGet : APIResponse
	{
		[JsonProperty("dreId")]
		public int DREId { get; set; }

		[JsonProperty("macAddress")]
		public string MacAddress { get; set; }

		[JsonProperty("isOptedIn")]
		public bool IsOptedIn { get; set; }
	}
}
