
/*
 * Request carrying the unique id whose logging is to be disabled.
 */
namespace RalteLor.API.Models.SalesForce.Requests
{
	public class DisableLogging
	{
		[Newtonsoft.Json.JsonProperty("uniqueId")]
		public string UniqueId { get; set; }
	}
}
