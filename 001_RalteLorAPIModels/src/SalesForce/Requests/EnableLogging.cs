
/*
 * Request carrying the unique id whose logging is to be enabled.
 */
namespace RalteLor.API.Models.SalesForce.Requests
{
	public class EnableLogging
	{
		[Newtonsoft.Json.JsonProperty("uniqueId")]
		public string UniqueId { get; set; }
	}
}
