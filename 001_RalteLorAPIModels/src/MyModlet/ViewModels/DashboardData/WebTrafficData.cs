/*
 * Generates random daily web traffic from the start date through the day after the end date and
 * reduces it to period figures. Visitor, session and conversion counts are summed. Bounce rate,
 * pages per session and session duration are averaged by summing each day's value and dividing by
 * the number of points. Each point's counts are drawn independently, except conversions, which
 * scale sessions.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class WebTrafficViewModel : DataViewModel<WebTrafficDataPoint>
    {
        [JsonProperty("totalVisitors")]
        public int TotalVisitors;
        [JsonProperty("totalNewVisitors")]
        public int TotalNewVisitors;
        [JsonProperty("totalSessions")]
        public int TotalSessions;
        [JsonProperty("totalConversions")]
        public int TotalConversions;
        [JsonProperty("bounceRate")]
        public double BounceRate;
        [JsonProperty("pagesPerSession")]
        public double PagesPerSession;
        [JsonProperty("averageSessionDuration")]
        public TimeSpan AverageSessionDuration;

        public void AddTestData(
                    string programName,
                    List<Definitions.CustomerType> customerTypes,
                    List<Definitions.TechnologyType> technologyTypes,
                    DateTime startDate,
                    DateTime endDate
                )
        {
            var random = new Random();
            // The duration is reset to zero before summing, whereas the count totals and the two
            // rates add to their current values.
            AverageSessionDuration = new TimeSpan();

            ProgramName = programName;
            CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            StartDate = startDate.Add(-startDate.TimeOfDay);
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            Data = new List<WebTrafficDataPoint>();

            for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
            {
                var point = new WebTrafficDataPoint();
                point.AddTestData(d, 0, 1000, random);
                Data.Add(point);
            }

            foreach (var point in Data)
            {
                TotalVisitors += point.Visitors;
                TotalNewVisitors += point.NewVisitors;
                TotalSessions += point.Sessions;
                TotalConversions += point.Conversions;
                BounceRate += point.DailyBounceRate;
                PagesPerSession += point.DailyPagesPerSessions;
                AverageSessionDuration = AverageSessionDuration.Add(point.DailyAverageSessionDuration);
            }
            // If the day loop produces no points, these double divisions give NaN and the tick
            // division below throws DivideByZeroException.
            BounceRate /= Data.Count();
            PagesPerSession /= Data.Count();
            // Averages whole ticks with integer division, so 1 hour and 2 hours over two days give
            // 1 hour 30 minutes.
            AverageSessionDuration = new TimeSpan(AverageSessionDuration.Ticks / Data.Count());
        }
    }

    public class WebTrafficDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;
        [JsonProperty("visitors")]
        public int Visitors;
        [JsonProperty("newVisitors")]
        public int NewVisitors;
        [JsonProperty("sessions")]
        public int Sessions;
        [JsonProperty("conversions")]
        public int Conversions;
        [JsonProperty("dailyBounceRate")]
        public double DailyBounceRate;
        [JsonProperty("dailyPagesPerSessions")]
        public double DailyPagesPerSessions;
        [JsonProperty("dailyAverageSessionDuration")]
        public TimeSpan DailyAverageSessionDuration;

        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            Date = t;
            Visitors = (int)(random.NextDouble() * (max));
            // New visitors are drawn separately from visitors, so a day can show more new visitors
            // than visitors.
            NewVisitors = (int)(random.NextDouble() * (max));
            Sessions = (int)(random.NextDouble() * (max));
            // Conversions are 50–100% of sessions; 400 sessions and a 0.5 draw give 300.
            Conversions = (int)((0.5 * random.NextDouble() + 0.5) * Sessions);
            // With max 1000, both daily rates fall in [0, 10).
            DailyBounceRate = random.NextDouble() * 0.01 * max;
            DailyPagesPerSessions = random.NextDouble() * 0.01 * max;
            // Hours run 0 to 4, and minutes and seconds run 0 to 59.
            DailyAverageSessionDuration = new TimeSpan(
                    (int)(random.NextDouble() * 5),
                    (int)(random.NextDouble() * 60),
                    (int)(random.NextDouble() * 60)
                    );
        }
    }

}
