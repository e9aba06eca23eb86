/*
 * Generates random account and technology setup counts per day, from the start date through the
 * day after the end date. A first pass draws each day's account setups. A second pass keeps
 * running totals and sets each day's technology setups to 90–100% of the accounts not yet matched
 * by technology setups. As a result, the technology total trails the account total and never
 * exceeds it.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class SetupsViewModel : DataViewModel<SetupsDataPoint>
    {
        [JsonProperty("totalAccountSetups")]
        public int TotalAccountSetups;
        [JsonProperty("totalTechnologySetups")]
        public int TotalTechnologySetups;


        public void AddTestData(string programName, List<CustomerType> customerTypes, List<TechnologyType> technologyTypes, DateTime startDate, DateTime endDate)
        {
            var random = new Random();

            ProgramName = programName;
            CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            StartDate = startDate.Add(-startDate.TimeOfDay);
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            Data = new List<SetupsDataPoint>();

            for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
            {
                var point = new SetupsDataPoint();
                point.AddTestData(d, 0, 1000, random);
                Data.Add(point);
            }

            for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
            {
                var point = Data.FirstOrDefault(x => x.Date == d);
                // Must run before the next line so that today's accounts count toward the backlog.
                TotalAccountSetups += point.AccountSetups;
                // Example: 500 accounts on day one give 475 at 0.95; adding 200 accounts the next
                // day leaves a backlog of 225, and a 0.9 factor yields 202.
                point.TechnologySetups = (int)(((random.NextDouble() * 0.1) + 0.9) * (TotalAccountSetups - TotalTechnologySetups));
                TotalTechnologySetups += point.TechnologySetups;
            }
        }
    }

    public class SetupsDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;
        [JsonProperty("accountSetups")]
        public int AccountSetups;
        [JsonProperty("technologySetups")]
        public int TechnologySetups;

        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            Date = t;
            // Draws from 0 up to max; min is not used in this formula.
            AccountSetups = (int)((random.NextDouble() * (max)));
        }
    }

}
