/*
 * Request with a price of electricity and standby start and end times as TimeSpans. All three are
 * required for deserialization to succeed.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	public class SavingsSettingsUpdate
	{
		[JsonRequired]
		[JsonProperty("priceOfElectricity")]
		public double PriceOfElectricity;

		[JsonRequired]
		[JsonProperty("standbyStartTime")]
		public TimeSpan StandbyStartTime;

		[JsonRequired]
		[JsonProperty("standbyEndTime")]
		public TimeSpan StandbyEndTime;
	}
}
