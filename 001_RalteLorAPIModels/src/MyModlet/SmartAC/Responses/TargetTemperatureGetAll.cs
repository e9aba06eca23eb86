/*
 * Response carrying a list of client target temperature models under "data". The list stays null
 * unless assigned, because no constructor creates it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;

namespace RalteLor.API.Models.MyModlet.SmartAC.Responses
{
	public class TargetTemperatureGetAll : APIResponse
	{
		[JsonProperty("data")]
		public List<ClientTargetTemperature> Data { get; set; }
	}
}
