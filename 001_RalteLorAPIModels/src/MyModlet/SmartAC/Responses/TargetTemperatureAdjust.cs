/*
 * Response adding one integer target temperature, serialized as "targetTemperature", to the shared
 * API response.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.SmartAC.Responses
{
	public class TargetTemperatureAdjust : APIResponse
	{
		[JsonProperty("targetTemperature")]
		public int TargetTemperature;
	}
}
