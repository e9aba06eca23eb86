/*
 * Generates random daily reward earnings and redemptions over the days from the start date through
 * the day after the end date. A first pass fills each day's Earned. A second pass walks
 * consecutive day pairs with a running balance and sets each following day's Redeemed from it,
 * leaving the first day's Redeemed at zero. Totals are then summed over all points, and a separate
 * random FundsAvailable is drawn.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class RewardsViewModel : DataViewModel<RewardsDataPoint>
    {
        [JsonProperty("fundsAvailable")]
        public double FundsAvailable;
        [JsonProperty("totalEarned")]
        public int TotalEarned;
        [JsonProperty("totalRedeemed")]
        public int TotalRedeemed;


        public void AddTestData(string programName, List<CustomerType> customerTypes, List<TechnologyType> technologyTypes, DateTime startDate, DateTime endDate)
        {
            var random = new Random();

            ProgramName = programName;
            CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            StartDate = startDate.Add(-startDate.TimeOfDay);
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            Data = new List<RewardsDataPoint>();

            for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
            {
                var point = new RewardsDataPoint();
                point.AddTestData(d, 0, 100000, random);
                Data.Add(point);
            }

            int bal = 0;
            for (var d = StartDate; d < EndDate; d = d.AddDays(1))
            {
                var cur = Data.FirstOrDefault(x => x.Date == d);
                var next = Data.FirstOrDefault(x => x.Date == d.AddDays(1));
                if (d == StartDate)
                {
                    bal = cur.Earned;
                }
                // Example: Earned 1000 then 400 gives a balance of 1400, so day two redeems under
                // 700; if it redeems 500 and day three earns 300, the balance becomes 1200.
                bal += next.Earned - cur.Redeemed;


                // Each redemption is below half the balance before it, so the balance never goes
                // negative.
                next.Redeemed = (int)(random.NextDouble() * 0.5 * bal);
            }

            foreach (var point in Data)
            {
                TotalEarned += point.Earned;
                TotalRedeemed += point.Redeemed;
            }

            // Drawn from 0 up to 10000, independent of the balance and the daily points.
            FundsAvailable = 10000 * random.NextDouble();
        }
    }

    public class RewardsDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;
        [JsonProperty("earned")]
        public int Earned;
        [JsonProperty("redeemed")]
        public int Redeemed;

        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            Date = t;
            Earned = (int)(random.NextDouble() * max);
        }
    }

}
