/*
 * Adds msg and errorCode; the new modifier hides the inherited ErrorCode, so base-typed references
 * read the base member instead.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Dalbera.Common.Responses
{
	public class CloudAPIResponse : RalteLor.API.Models.Common.Responses.APIResponse
	{
		[Newtonsoft.Json.JsonProperty("msg")]
		public string Message { get; set; }

		[Newtonsoft.Json.JsonProperty("errorCode")]
		public new int ErrorCode { get; set; }

	}
}
