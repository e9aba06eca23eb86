/*
 * Generates a random daily inventory series. Both dates lose their time of day, then one point is
 * made for each day from the start through the day after the end date. The first point starts from
 * a stock of 1,000,000. Each later point takes the previous day's Available and subtracts a random
 * amount, so stock never rises.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class InventoryViewModel : DataViewModel<InventoryDataPoint>
    {
        [JsonProperty("productTypes")]
        public List<string> ProductTypes;

        public void AddTestData(string programName, List<ProductType> productTypes, DateTime startDate, DateTime endDate)
        {
            var random = new Random();

            ProgramName = programName;
            ProductTypes = productTypes.Select(t => t.ToString()).ToList();
            StartDate = startDate.Add(-startDate.TimeOfDay);
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            Data = new List<InventoryDataPoint>();

            for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
            {
                var point = new InventoryDataPoint();
                if (d == StartDate)
                {
                    point.AddTestData(d, -5000, 0, 1000000, random);
                }
                else
                {
                    // The previous day is always present because points are added in date order.
                    var prev = Data.FirstOrDefault(x => x.Date == d.AddDays(-1));
                    point.AddTestData(d, -5000, 0, prev.Available, random);
                }

                Data.Add(point);
            }
        }
    }

    public class InventoryDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;

        [JsonProperty("available")]
        public int Available;

        [JsonProperty("projectedAvailable")]
        public int ProjectedAvailable;

        public void AddTestData(DateTime t, int min, int max, int prev, Random random)
        {
            Date = t;
            // The step lies between -5000 and 0, so a previous 1,000,000 becomes 995,000 to
            // 1,000,000.
            Available = prev + (int)((random.NextDouble() * (max - min)) + min);
            // Projected stock is Available scaled by a factor from 0.95 up to 1.05.
            ProjectedAvailable = (int)(Available * (random.NextDouble() * 0.1 + 0.95));
        }
    }
}
