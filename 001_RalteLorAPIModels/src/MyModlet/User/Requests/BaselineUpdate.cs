/*
 * Request carrying start and end dates. Deserialization fails if either property is missing.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	public class BaselineUpdate
	{
		[JsonRequired]
		[JsonProperty("startDate")]
		public DateTime StartDate;

		[JsonRequired]
		[JsonProperty("endDate")]
		public DateTime EndDate;
	}
}
