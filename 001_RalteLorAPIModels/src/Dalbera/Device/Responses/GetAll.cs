/*
 * Device listing reply: Dalbera error fields, a success flag, and DeviceResult entries read from
 * "devices" into Result.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Dalbera.Common.Responses;
using RalteLor.API.Models.Dalbera.ViewModels;

namespace RalteLor.API.Models.Dalbera.Device.Responses
{
	public class GetAll : APIResponse
	{
		#region Properties
		[Newtonsoft.Json.JsonProperty("devices")]
		public List<DeviceResult> Result { get; set; }

		[Newtonsoft.Json.JsonProperty("success")]
		public bool Success { get; set; }

		#endregion Properties
	}
}
