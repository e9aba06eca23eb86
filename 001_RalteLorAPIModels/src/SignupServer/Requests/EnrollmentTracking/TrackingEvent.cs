
/*
 * One enrollment tracking event: the client's browser, an email address, integer event and
 * event-map ids, and the session id, all under camelCase keys.
 */
namespace RalteLor.API.Models.SignupServer.Requests.EnrollmentTracking
{
	public class TrackingEvent
	{
		[Newtonsoft.Json.JsonProperty("clientBrowser")]
		public string ClientBrowser { get; set; }

		[Newtonsoft.Json.JsonProperty("emailAddress")]
		public string EmailAddress { get; set; }

		[Newtonsoft.Json.JsonProperty("eventId")]
		public int EventId { get; set; }

		[Newtonsoft.Json.JsonProperty("eventMapId")]
		public int EventMapId { get; set; }

		[Newtonsoft.Json.JsonProperty("sessionId")]
		public string SessionId { get; set; }
	}
}
