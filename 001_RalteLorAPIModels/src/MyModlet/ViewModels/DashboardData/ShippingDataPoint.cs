/*
 * Holds one day of shipping counts and can fill itself with random test values, deriving the
 * delivered and in-transit counts from a random net shipped figure.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
	public class ShippingDataPoint
	{
		[JsonProperty("date")]
		public DateTime Date;
		[JsonProperty("devicesInTransit")]
		public int DevicesInTransit;
		[JsonProperty("delivered")]
		public int Delivered;
		[JsonProperty("grossReturned")]
		public int GrossReturned;
		[JsonProperty("netShipped")]
		public int NetShipped;

		public void AddTestData(DateTime t, int min, int max, Random random)
		{
			this.Date = t;
			this.NetShipped = (int)(random.NextDouble() * max);
			// Both counts are scaled from NetShipped: with 500 net shipped, delivered stays below
			// 400 and in transit below 100.
			this.Delivered = (int)(random.NextDouble() * 0.8 * this.NetShipped);
			this.DevicesInTransit = (int)(random.NextDouble() * 0.2 * this.NetShipped);
			this.GrossReturned = (int)(random.NextDouble() * .1 * max);
		}
	}
}
