/*
 * Power-reading request: the inherited MacAddresses plus start and end dates, both JsonRequired,
 * so a body lacking either key fails to deserialize.
 */
using RalteLor.API.Models.BridaTro;
using System;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.BridaTro.EnergyUsage.Requests
{
	public class GetPowerReadings : BaseRequest
	{
		#region Member Variables
		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty(PropertyName = "startDateUTC")]
		public DateTime StartDateUTC { get; set; }

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty(PropertyName = "endDateUTC")]
		public DateTime EndDateUTC { get; set; }

		#endregion
	}
}
