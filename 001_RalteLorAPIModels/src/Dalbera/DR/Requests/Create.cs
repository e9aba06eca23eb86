/*
 * Event request for a set of devices: a MacAddresses list sent under the singular key
 * "macAddress", start and end dates, a signal type and value kept as strings, and an int ModeType.
 * No member is required, so absent keys leave null, DateTime.MinValue or 0.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Dalbera.DR.Requests
{
	public class Create
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("macAddress")]
		public List<string> MacAddresses { get; set; }

		[Newtonsoft.Json.JsonProperty("startDate")]
		public DateTime StartDate { get; set; }

		[Newtonsoft.Json.JsonProperty("endDate")]
		public DateTime EndDate { get; set; }

		[Newtonsoft.Json.JsonProperty("signalType")]
		public string SignalType { get; set; }

		[Newtonsoft.Json.JsonProperty("signalValue")]
		public string SignalValue { get; set; }

		[Newtonsoft.Json.JsonProperty("modeType")]
		public int ModeType { get; set; }

		#endregion Properties

	}
}
