/*
 * Edit reply with an InDRProgram flag and an Error string; it has no APIResponse base.
 */
namespace RalteLor.API.Models.Dalbera.Device.Responses
{
	public class EditDevice
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("inDRProgram")]
		public bool InDRProgram { get; set; }

		[Newtonsoft.Json.JsonProperty("error")]
		public string Error { get; set; }

		#endregion Properties

	}
}
