/*
 * Request carrying one ProgramName, sent as "programName", for listing events.
 */
namespace RalteLor.API.Models.BridaTro.DemandResponse.Requests
{
	public class GetAllDREvents
	{
		#region Properties
		[Newtonsoft.Json.JsonProperty("programName")]
		public string ProgramName { get; set; }
		#endregion
	}
}
