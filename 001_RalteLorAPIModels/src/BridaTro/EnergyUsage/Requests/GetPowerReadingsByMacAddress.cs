/*
 * Power-reading request that names devices through a MacChannelPairs list instead of inheriting
 * BaseRequest. All three members are JsonRequired, so a body missing any key, including the
 * singular "macChannelPair", fails to deserialize, and a null list cannot be serialized.
 */
using RalteLor.API.Models.AWS;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.BridaTro.EnergyUsage.Requests
{
	public class GetPowerReadingsByMacAddress
	{
		#region Member Variables

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty(PropertyName = "startDateUTC")]
		public DateTime StartDateUTC { get; set; }

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty(PropertyName = "endDateUTC")]
		public DateTime EndDateUTC { get; set; }

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty(PropertyName = "macChannelPair")]
		public List<MacChannelPair> MacChannelPairs { get; set; }
		#endregion Member Variables

	}
}
