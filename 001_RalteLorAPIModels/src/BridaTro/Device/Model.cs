/*
 * One device entry in the device listing: identity, location and brand fields, plus ModletInfo and
 * ThermostatInfo sub-objects, either of which is null when its key is absent. LocationId and IsOn
 * are nullable, so missing keys read as null rather than 0 or false. LastReadingTime is a plain
 * DateTime and reads as DateTime.MinValue instead.
 */
using System;

namespace RalteLor.API.Models.BridaTro.Device
{
	public class Model
	{
		#region Member Variables
		[Newtonsoft.Json.JsonProperty("id")]
		public int Id { get; set; }

		[Newtonsoft.Json.JsonProperty("name")]
		public string Name { get; set; }

		[Newtonsoft.Json.JsonProperty("locationId")]
		public int? LocationId { get; set; }

		[Newtonsoft.Json.JsonProperty("locationName")]
		public string LocationName { get; set; }

		[Newtonsoft.Json.JsonProperty("brandName")]
		public string BrandName { get; set; }

		[Newtonsoft.Json.JsonProperty("modelName")]
		public string ModelName { get; set; }

		[Newtonsoft.Json.JsonProperty("type")]
		public string Type { get; set; }

		[Newtonsoft.Json.JsonProperty("lastReadingTime")]
		public DateTime LastReadingTime { get; set; }

		[Newtonsoft.Json.JsonProperty("isOn")]
		public bool? IsOn { get; set; }

		[Newtonsoft.Json.JsonProperty("modletInfo")]
		public Modlet ModletInfo { get; set; }

		[Newtonsoft.Json.JsonProperty("thermostatInfo")]
		public Thermostat ThermostatInfo { get; set; }
		#endregion Member Variables
	}
}
