/*
 * Device listing reply: the APIResponse base plus a Devices list of Model entries, read from
 * "devices".
 */
using RalteLor.API.Models.Common.Responses;
using System.Collections.Generic;

namespace RalteLor.API.Models.BridaTro.Device.Responses
{
	public class Get : APIResponse
	{
		#region Member Variables

		[Newtonsoft.Json.JsonProperty("devices")]
		public List<Model> Devices;

		#endregion Member Variables
	}
}
