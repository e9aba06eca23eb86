/*
 * Delete reply carrying only a success flag, with no APIResponse base.
 */
namespace RalteLor.API.Models.Dalbera.DR.Responses
{
	public class Delete
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("success")]
		public bool Success { get; set; }
		#endregion Properties
	}
}
