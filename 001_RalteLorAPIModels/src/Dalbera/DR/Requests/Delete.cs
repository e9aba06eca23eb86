/*
 * Request identifying the event to delete by its int EventId.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Dalbera.DR.Requests
{
	public class Delete
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("eventId")]
		public int EventId { get; set; }

		#endregion Properties

	}
}
