/*
 * Reply to the event listing: the APIResponse base plus a DREvents list read from "drEvents", left
 * null when that key is absent.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
using System.Collections.Generic;

namespace RalteLor.API.Models.BridaTro.DemandResponse.Responses
{
	public class GetAllDREvents : APIResponse
	{
		#region Properties
		[Newtonsoft.Json.JsonProperty("drEvents")]
		public List<DREvent> DREvents { get; set; }	

		#endregion

	}

}
