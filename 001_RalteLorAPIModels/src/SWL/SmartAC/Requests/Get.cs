/*
 * Request for SmartAC data for a list of MAC addresses between a start and an end date.
 */
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.SWL.SmartAC.Requests
{
	public class Get
    {
		[Newtonsoft.Json.JsonProperty("macAddresses")]
		public List<string> MacAddresses;

		[Newtonsoft.Json.JsonProperty("startDate")]
		public DateTime StartDate;

		[Newtonsoft.Json.JsonProperty("endDate")]
		public DateTime EndDate;
    }
}
