/*
 * Edit request naming an account, a MAC id, model, brand and a RequestedStatusChange string; every
 * member is an optional string, left null when its key is absent.
 */
namespace RalteLor.API.Models.Dalbera.Device.Requests
{
	public class EditDevice
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("dalberaAccount")]
		public string DalberaAccount { get; set; }

		[Newtonsoft.Json.JsonProperty("macId")]
		public string MacId { get; set; }

		[Newtonsoft.Json.JsonProperty("model")]
		public string Model { get; set; }

		[Newtonsoft.Json.JsonProperty("brand")]
		public string Brand { get; set; }

		[Newtonsoft.Json.JsonProperty("requestedStatusChange")]
		public string RequestedStatusChange { get; set; }
		#endregion Properties
	}
}
