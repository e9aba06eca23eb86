/*
 * Event status request keyed by a string eventId.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Dalbera.DR.Requests
{
	public class Query
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("eventId")]
		public string eventId { get; set; }

		#endregion Properties
	}
}
