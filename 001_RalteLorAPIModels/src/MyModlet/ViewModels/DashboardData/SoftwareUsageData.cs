/*
 * Generates random daily software usage counts from the start date through the day after the end
 * date, then totals them. Each point draws downloads first and derives the rest from it, so
 * account setups never exceed downloads. Logins and schedules in turn never exceed account setups.
 * The view model sums every day's counts by looking each date up in Data. It draws an average
 * session time on its own, unrelated to the daily points.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class SoftwareUsageViewModel : DataViewModel<SoftwareUsageDataPoint>
    {
        [JsonProperty("totalDownloads")]
        public int TotalDownloads;
        [JsonProperty("averageSessionTime")]
        public TimeSpan AverageSessionTime;
        /// <summary>
        /// The JSON key totalAccountsSetUps differs in spelling from the field name and from the
        /// per-point key accountSetups.
        /// </summary>
        [JsonProperty("totalAccountsSetUps")]
        public int TotalAccountSetups;
        [JsonProperty("totalSchedulesSet")]
        public int TotalSchedulesSet;
        [JsonProperty("totalLogins")]
        public int TotalLogins;

        public void AddTestData(
                    string programName,
                    List<CustomerType> customerTypes,
                    List<TechnologyType> technologyTypes,
                    DateTime startDate,
                    DateTime endDate
                )
        {
            var random = new Random();

            ProgramName = programName;
            CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            StartDate = startDate.Add(-startDate.TimeOfDay);
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            Data = new List<SoftwareUsageDataPoint>();

            for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
            {
                var point = new SoftwareUsageDataPoint();
                point.AddTestData(d, 0, 1000, random);
                Data.Add(point);
            }

            for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
            {
                // Every date was added in the first loop, so the lookup finds a point for each
                // day.
                var point = Data.FirstOrDefault(x => x.Date == d);
                TotalAccountSetups += point.AccountSetups;
                TotalDownloads += point.Downloads;
                TotalLogins += point.Logins;
                TotalSchedulesSet += point.SchedulesSet;
            }

            // Hours are 0 or 1, and minutes and seconds are 0 to 59.
            AverageSessionTime = new TimeSpan(
                (int)(random.NextDouble() * 2),
                (int)(random.NextDouble() * 60),
                (int)(random.NextDouble() * 60)
            );
        }
    }

    public class SoftwareUsageDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;
        [JsonProperty("downloads")]
        public int Downloads;
        [JsonProperty("accountSetups")]
        public int AccountSetups;
        [JsonProperty("schedulesSet")]
        public int SchedulesSet;
        [JsonProperty("logins")]
        public int Logins;

        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            Date = t;
            Downloads = (int)((random.NextDouble() * (max)));
            AccountSetups = (int)((random.NextDouble() * (Downloads)));
            // Example: 800 downloads with draws of 0.5 each give 400 account setups, 20 schedules
            // and 200 logins.
            SchedulesSet = (int)((random.NextDouble() * 0.1 * (AccountSetups)));
            Logins = (int)((random.NextDouble() * (AccountSetups)));
        }
    }

}
