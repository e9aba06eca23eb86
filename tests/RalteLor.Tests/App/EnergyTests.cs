/*
 * Logs in, opens the Summary and Usage tabs, and checks their text and chart series against the
 * usage data the page itself loaded. Totals, savings, cost and the month's largest consumer are
 * recomputed from that data and matched as screen text with the same rounding. The chart series
 * are found by walking the page's views to its one SfChart. Further tests cover the offline
 * notice, repeated tab appearances during a refresh, and StartOfWeek directly.
 */
using AndroidStandIn;
using RalteLor.API.Models;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using RalteLor.Mobile.Views.Home.Tabs.Summary;
using RalteLor.Mobile.Views.Home.Tabs.Usage;
using Syncfusion.SfChart.XForms;
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// The Summary and Usage tabs, from the usage the backend computes for the devices.
    /// </summary>
    public class EnergyTests : AppTest
    {
        /// <summary>
        /// Adds each device's KWhUsed for the named period; for example, 3.2 and 1.5 give 4.7.
        /// First throws if a device lacks that period.
        /// </summary>
        private static double Total(EnergyUsageAndSummaryForMobile data, string period) =>
            data.EnergyUsage.Aggregate(0.0, (sum, d) => sum + d.Usage.First(u => u.PeriodName == period).KWhUsed);

        private static string Day(DateTime d) => $"{d:MMM} {d.Day}, {d.Year}";

        [Fact]
        public void The_summary_shows_the_weeks_and_months_usage_savings_and_cost_at_the_users_price_and_the_hog()
        {
            // The price is set in the backend before login so the page loads it with the account.
            Change(s => s.FindAccount(Email).Settings.ElectricityPrice = 0.25);
            LogInToHome();
            Run("tap Summary");
            WaitFor("This Week's Usage");
            var page = (SummaryPage)Phone.CurrentPage;
            var data = page._energyUsageAndSummary;
            Assert.Equal(0.25, page.electrictyPrice, 6);

            // Every device's CurrentWeek must start on the midnight of the Sunday that StartOfWeek
            // returns for now.
            var sunday = DateTime.Now.StartOfWeek(DayOfWeek.Sunday);
            Assert.All(data.EnergyUsage, d => Assert.Equal(sunday, d.Usage.First(u => u.PeriodName == "CurrentWeek").StartDate.Date));
            double thisWeek = Total(data, "CurrentWeek"), lastWeek = Total(data, "PreviousWeek");
            // Savings are seven days of baseline minus last week's usage, never below zero. A
            // baseline of 10 kWh a day gives 70; with 62.4 used, that is 7.6 kWh and $1.9 at 0.25.
            double savings = Math.Max(0, data.AvgBaselineDailyUsageKWH * 7 - lastWeek);
            var screen = Screen;
            // This label has no space after the comma, unlike the ranges built with Day.
            Assert.Contains($"Label: {sunday:MMM} {sunday.Day},{sunday.Year} - Today", screen);
            Assert.Contains($"Label: {Day(sunday.AddDays(-7))} - {Day(sunday.AddDays(-1))}", screen);
            // Energy is shown with one decimal. Cost is rounded to two places but printed without
            // a fixed format, so 1.50 appears as $1.5.
            Assert.Contains($"Label: {Math.Round(thisWeek, 1):0.0} kWh\nLabel: ${Math.Round(0.25 * thisWeek, 2)}\n", screen);
            Assert.Contains($"Label: {Math.Round(lastWeek, 1):0.0} kWh\nLabel: ${Math.Round(0.25 * lastWeek, 2)}\n", screen);
            Assert.Contains($"Label: {Math.Round(savings, 1):0.0} kWh\nLabel: ${Math.Round(savings * 0.25, 2)}\n", screen);
            // The hog is the device with the highest CurrentMonth usage; on a tie, the first in
            // the data is kept.
            var hog = data.EnergyUsage.OrderByDescending(d => d.Usage.First(u => u.PeriodName == "CurrentMonth").KWhUsed).First();
            Assert.Contains($"Label: Hog of the Month\nLabel: {hog.DeviceName}\n", screen);
            Assert.Contains(data.Recommendations, tip => screen.Contains($"Label: {tip}\n"));

            screen = Run("tap Month");
            var lastMonth = DateTime.Today.AddMonths(-1);
            double thisMonth = Total(data, "CurrentMonth"), previousMonth = Total(data, "PreviousMonth");
            Assert.Contains($"Label: {DateTime.Today:MMM} 1, {DateTime.Today.Year} - Today", screen);
            // The previous month's range ends on its last day, taken from DaysInMonth.
            Assert.Contains($"Label: {lastMonth:MMM} 1, {lastMonth.Year} - {Day(new DateTime(lastMonth.Year, lastMonth.Month, DateTime.DaysInMonth(lastMonth.Year, lastMonth.Month)))}", screen);
            Assert.Contains($"Label: {Math.Round(thisMonth, 1):0.0} kWh\nLabel: ${Math.Round(thisMonth * 0.25, 2)}\n", screen);
            Assert.Contains($"Label: {Math.Round(previousMonth, 1):0.0} kWh\nLabel: ${Math.Round(previousMonth * 0.25, 2)}\n", screen);
        }

        [Fact]
        public void Without_internet_the_summary_shows_its_notice()
        {
            LogInToHome();
            Run("offline");
            Run("relaunch");
            // The relaunch while offline raises an alert that must be dismissed before the tab can
            // be tapped.
            Run("answer OK");
            Run("tap Summary");

            Assert.Contains("== SummaryPage", WaitFor("Label: Please check your internet connection."));
        }

        [Fact]
        public void The_usage_charts_add_up_the_included_devices_and_a_tap_leaves_one_out_or_takes_it_back()
        {
            LogInToHome();
            Run("tap Usage");
            WaitFor("All Devices");
            var page = (UsagePage)Phone.CurrentPage;
            // The usage the tab loaded: the service keeps it, so the call is complete at once.
            var data = page.AppService.EnergyUsageService.GetEnergyUsageSummary().Result;
            // 604800 seconds is seven days. Each point from the past week is keyed by its
            // upper-case three-letter day name, matching the week chart's x labels. ToDictionary
            // fails if two points share a day.
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var ac = data.EnergyUsage.Single(d => d.DeviceName == "Window AC").Plot.Where(r => r.EpochSecondsUTC >= now - 604800)
                .ToDictionary(r => DateTimeOffset.FromUnixTimeSeconds(r.EpochSecondsUTC).DayOfWeek.ToString().Substring(0, 3).ToUpperInvariant(), r => r.Power);
            var all = Series(page, "This Week");
            var figures = Figures(Screen, "Window AC");

            Run("tap Window AC");
            Assert.Contains("[0] Label#deviceNameLabel: Window AC", Screen);
            var without = Series(page, "This Week");
            // With the AC left out, each day's total must equal the full total minus the AC's
            // power, within 0.01.
            Assert.All(all, p => Assert.Equal(p.Value - ac[p.Key], without[p.Key], 0.01));
            // Leaving a device out of the chart leaves its own power and energy as they were.
            Assert.Equal(figures, Figures(Screen, "Window AC"));

            Run("tap Window AC");
            // The second tap brings back the check image and restores the week series exactly.
            Assert.Contains("[0] Image#checkImage: icon_check | Label#deviceNameLabel: Window AC", Screen);
            Assert.Equal(all, Series(page, "This Week"));

            Run("tap Month");
            // 2592000 seconds is thirty days. The month chart must sum all devices' points within
            // 0.5 and have one point per distinct timestamp.
            var month = data.EnergyUsage.SelectMany(d => d.Plot).Where(r => r.EpochSecondsUTC >= now - 2592000).ToList();
            Assert.Equal(month.Sum(r => (double)r.Power), Series(page, "This Month").Values.Sum(), 0.5);
            Assert.Equal(month.Select(r => r.EpochSecondsUTC).Distinct().Count(), Series(page, "This Month").Count);
        }

        [Fact]
        public void The_usage_tab_appearing_again_while_it_loads_shows_each_device_once()
        {
            LogInToHome();
            Run("tap Usage");
            WaitFor("All Devices");
            var page = (UsagePage)Phone.CurrentPage;

            // A tab switch or a resume while the refreshed usage is still on its way.
            page.AppService.EnergyUsageService.EnergyUsageNeedsUpdating = true;
            // Two appearances in a row while an update is pending must neither throw nor list a
            // device twice.
            page.OnTabAppearing();
            page.OnTabAppearing();
            var screen = Run("screen");

            Assert.DoesNotContain("!! the app threw", screen);
            // The trailing "|" matches only the device row's own line.
            Assert.Single(screen.Split('\n'), l => l.Contains("deviceNameLabel: Window AC |"));
        }

        [Fact]
        public void A_week_starts_at_midnight_of_the_sunday_on_or_before_the_day()
        {
            // A Sunday evening maps to that Sunday's midnight, and the following Saturday night
            // maps to the same Sunday. A day early in a year can map back to a Sunday of the year
            // before.
            Assert.Equal(new DateTime(2026, 12, 13), new DateTime(2026, 12, 13, 22, 5, 0).StartOfWeek(DayOfWeek.Sunday));
            Assert.Equal(new DateTime(2026, 12, 13), new DateTime(2026, 12, 19, 23, 59, 0).StartOfWeek(DayOfWeek.Sunday));
            Assert.Equal(new DateTime(2024, 12, 29), new DateTime(2025, 1, 1).StartOfWeek(DayOfWeek.Sunday));
        }

        /// <summary>
        /// Returns the text after the row's last avgPowerLabel, its power and energy figures.
        /// Single fails if the row is missing or repeated.
        /// </summary>
        private static string Figures(string screen, string device) =>
            screen.Split('\n').Single(l => l.Contains($"deviceNameLabel: {device} |")).Split("Label#avgPowerLabel").Last();

        /// <summary>
        /// Dates on the x axis become "MM-dd" and other x values are used as strings. Each y is
        /// unboxed as a float and then widened, so the comparisons above use tolerances.
        /// </summary>
        private static Dictionary<string, double> Series(UsagePage page, string label) =>
            Touch.Walk(page).OfType<SfChart>().Single().Series.Single(s => s.Label == label).Points()
                .ToDictionary(p => p.x is DateTime d ? d.ToString("MM-dd") : (string)p.x, p => (double)(float)p.y);
    }
}
