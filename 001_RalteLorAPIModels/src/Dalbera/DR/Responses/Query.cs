/*
 * Query reply: Dalbera error fields, an EventExists flag, and a Status list of DREventStatus
 * entries read from "status".
 */
using System.Collections.Generic;
using RalteLor.API.Models.Dalbera.Common.Responses;
using RalteLor.API.Models.Dalbera.ViewModels;

namespace RalteLor.API.Models.Dalbera.DR.Responses
{
	public class Query : APIResponse
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("eventExists")]
		public bool EventExists { get; set; }

		[Newtonsoft.Json.JsonProperty("status")]
		public List<DREventStatus> Status { get; set; }


		#endregion Properties

	}


}
