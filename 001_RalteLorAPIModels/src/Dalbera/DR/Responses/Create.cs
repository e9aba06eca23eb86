/*
 * Create reply: the Dalbera errCode and errMsg plus a success flag and an int EventId.
 */
using RalteLor.API.Models.Dalbera.Common.Responses;

namespace RalteLor.API.Models.Dalbera.DR.Responses
{
	public class Create : APIResponse
	{

		#region Properties

		[Newtonsoft.Json.JsonProperty("success")]
		public bool Success { get; set; }

		[Newtonsoft.Json.JsonProperty("eventId")]
		public int EventId { get; set; }


		#endregion Properties

	}


}
