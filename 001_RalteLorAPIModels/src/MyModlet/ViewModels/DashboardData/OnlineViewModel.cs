/*
 * Models dashboard counts of online devices. Its test-data filler writes one random point per day
 * across the range and sums the points into the total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
	public class OnlineViewModel : DataViewModel<OnlineDataPoint>
	{
		[JsonProperty("totalOnline7Days")]
		public int TotalOnline7Days;

		public void AddTestData(string programName,
			List<CustomerType> customerTypes,
			List<TechnologyType> technologyTypes,
			DateTime startDate,
			DateTime endDate)
		{
			var random = new Random();
			this.ProgramName = programName;
			this.CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
			this.TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
			// Times are cut back to midnight and the end moves on one day: day 1 at 15:00 to day 3
			// at 09:00 yields points for days 1 through 4.
			this.StartDate = startDate.Add(-startDate.TimeOfDay);
			this.EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);

			this.Data = new List<OnlineDataPoint>();
			for (DateTime d = StartDate; d <= EndDate; d = d.AddDays(1))
			{
				OnlineDataPoint point = new OnlineDataPoint();
				point.AddTestData(d, 0, 1000, random);
				this.Data.Add(point);
			}

			foreach (var p in this.Data)
			{
				this.TotalOnline7Days += p.Online7Days;
			}
		}
	}

	public class OnlineDataPoint
	{
		[JsonProperty("date")]
		public DateTime Date;
		[JsonProperty("online7Days")]
		public int Online7Days;

		public void AddTestData(DateTime t, int min, int max, Random random)
		{
			this.Date = t;
			// NextDouble is below 1, so with max 1000 the count runs from 0 to 999.
			this.Online7Days = (int)(random.NextDouble() * max);

		}
	}
}
