/*
 * Response adding one boolean, serialized as "isOptedIn", to the shared API response.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.SmartAC.Responses
{
	public class OptInStatusUpdate : APIResponse
	{
		[JsonProperty("isOptedIn")]
		public bool IsOptedIn;
	}
}
