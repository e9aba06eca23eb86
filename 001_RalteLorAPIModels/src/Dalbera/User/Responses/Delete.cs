/*
 * Account delete reply: the Dalbera errCode and errMsg plus an Error string read from "error".
 */
using RalteLor.API.Models.Dalbera.Common.Responses;

namespace RalteLor.API.Models.Dalbera.User.Responses
{
	public class Delete : APIResponse
	{
		#region Properties
		
		[Newtonsoft.Json.JsonProperty("error")]
		public string Error { get; set; }

		#endregion Properties

	}
}
