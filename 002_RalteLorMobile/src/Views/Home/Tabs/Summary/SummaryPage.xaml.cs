/*
 * Fills the summary tab with kWh totals, cost, baseline savings and the change against the earlier
 * period, for either the current week or the current month. Both populate methods read the shared
 * _energyUsageAndSummary, sum each device's kWh for named periods, price them with
 * electrictyPrice, and set the hog label from the device whose DeviceId equals hogOfTheMonthId.
 * The data, price and hog id should be assigned before either populate method runs. The
 * constructor gives the week/month header a reference to this page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteLor.API.Models;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Views.Home.Tabs.Summary;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Summary
{
    public partial class SummaryPage : HomeTabsInterface
    {
        public List<int> _pickerValues;

        /// <summary>
        /// Starts as an empty object, so the monthly method, which reads EnergyUsage without a null
        /// check, does not fail before real data is assigned.
        /// </summary>
        public EnergyUsageAndSummaryForMobile _energyUsageAndSummary = new EnergyUsageAndSummaryForMobile();

        /// <summary>
        /// Price per kWh behind every dollar figure. For example, 12.5 kWh × 0.20 rounds to 2.5
        /// and, with no format string, displays as "$2.5".
        /// </summary>
        public double electrictyPrice = 0.20;

        /// <summary>
        /// Compared with each device's DeviceId. When no device matches, the hog label keeps
        /// whatever text it had before.
        /// </summary>
        public int hogOfTheMonthId = 0;


        public SummaryPage()
        {
            InitializeComponent();
            WeekMonthSelectorHeader.Page = this;
        }

        public void PopulateWeeklyUsage()
        {
            thisUsageLabel.Text = "This Week's Usage";
            var startOfWeek = DateTime.Now.StartOfWeek(DayOfWeek.Sunday);
            thisUsageDateLabel.Text = $"{startOfWeek.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} {startOfWeek.Day},{startOfWeek.Year} - Today";

            lastUsageLabel.Text = "Last Week's Usage";
            // Last week runs from seven days before the current week start through the day before
            // it. For a start day S, that is S−7 through S−1, seven full days.
            var sundayOfPeviousWeek = DateTime.Now.StartOfWeek(DayOfWeek.Sunday).AddDays(-7);
            var saturdayOfPeviousWeek = startOfWeek.AddDays(-1);
            lastUsageDateLabel.Text = $"{sundayOfPeviousWeek.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} {sundayOfPeviousWeek.Day}, {sundayOfPeviousWeek.Year} - " +
                $"{saturdayOfPeviousWeek.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} {saturdayOfPeviousWeek.Day}, {saturdayOfPeviousWeek.Year}";


            lastSavingsLabel.Text = "Last Week's Savings";
            lastSavingsDateLabel.Text = $"{sundayOfPeviousWeek.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} {sundayOfPeviousWeek.Day}, {sundayOfPeviousWeek.Year} - " +
                $"{saturdayOfPeviousWeek.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} {saturdayOfPeviousWeek.Day}, {saturdayOfPeviousWeek.Year}";


            double thisWeek = 0;
            double lastWeek = 0;
            double lastWeekPartial = 0;
            // Totals are summed across all devices. For each device, only the first Usage entry
            // with a matching PeriodName counts, and a missing list or entry adds 0.
            var usages = _energyUsageAndSummary?.EnergyUsage;
            if (usages != null)
            {
                foreach (var usage in usages)
                {
                    thisWeek += usage.Usage?.Where(x => x.PeriodName == "CurrentWeek").FirstOrDefault()?.KWhUsed ?? 0;
                    lastWeek += usage.Usage?.Where(x => x.PeriodName == "PreviousWeek").FirstOrDefault()?.KWhUsed ?? 0;
                    lastWeekPartial += usage.Usage?.Where(x => x.PeriodName == "PreviousWeekPartial").FirstOrDefault()?.KWhUsed ?? 0;
                    // If several devices share the hog id, the last one in the list sets the
                    // label.
                    if (usage.DeviceId == hogOfTheMonthId)
                    {
                        hogOfTheMonth.Text = usage.DeviceName;
                    }
                }
            }

            // The value is rounded to one decimal and then formatted with "0.0", so whole numbers
            // still show a decimal, such as "4.0 kWh".
            thisUsageKWh.Text = $"{Math.Round(thisWeek, 1).ToString("0.0")} kWh";
            thisUsageMoney.Text = $"${Math.Round((electrictyPrice * thisWeek), 2).ToString()}";

            lastUsageKWh.Text = $"{Math.Round(lastWeek, 1).ToString("0.0")} kWh";
            lastUsageMoney.Text = $"${Math.Round((electrictyPrice * lastWeek), 2).ToString()}";

            // Savings are seven days of the average baseline minus last week's full usage, floored
            // at zero. For example, a baseline of 3 kWh/day gives 21, and usage of 18 gives 3.0
            // kWh and $0.6. With no baseline, the savings labels keep their earlier text.
            if(_energyUsageAndSummary?.AvgBaselineDailyUsageKWH != null)
            {
                var savingsD = (_energyUsageAndSummary.AvgBaselineDailyUsageKWH * 7) - lastWeek;
                if (savingsD < 0)
                {
                    savingsD = 0;
                }
                lastSavingsKWh.Text = $"{Math.Round(savingsD, 1).ToString("0.0")} kWh";
                lastSavingsMoney.Text = $"${Math.Round((savingsD * electrictyPrice), 2).ToString()}";
            }


            // This week is compared with the PreviousWeekPartial total, not the full previous
            // week, and only the size of the difference is shown.
            var reduction = thisWeek - lastWeekPartial;
            var reductionPercentage = Math.Abs(reduction);


            var percentageLastWeek = 0;
            // The percentage is the difference over the partial total, truncated to an int. For
            // example, 12 against 10 gives 2 kWh and 20%. A zero partial total would divide by
            // zero, so any usage this week shows 100% and none shows 0%.
            if (lastWeekPartial != 0)
            {
                percentageLastWeek = (int)((reductionPercentage / lastWeekPartial) * 100);
            }
            else if (thisWeek > 0)
            {
                percentageLastWeek = 100;
            }
            else
            {
                percentageLastWeek = 0;
            }

            reductionPercentageLabel.Text = $"{Math.Round(reductionPercentage, 2)} kWh | {percentageLastWeek}%";

            // A difference of exactly zero shows the decrease image and the "Less than" text.
            if (reduction > 0)
            {
                usageGraphImage.Source = "summary_increase.png";
                lessThanGreatherThanLabel.Text = "More than last week";
            }
            else
            {
                usageGraphImage.Source = "summary_decrease.png";
                lessThanGreatherThanLabel.Text = "Less than last week";
            }
            
        }

        public void PopulateMonthlyUsage()
        {
            thisUsageLabel.Text = "This Month's Usage";
            // This month's range always starts on day 1 of the current month.
            thisUsageDateLabel.Text = $"{DateTime.Now.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} 1, {DateTime.Now.Year} - Today";

            lastUsageLabel.Text = "Last Month's Usage";
            var lastMonth = DateTime.Now.AddMonths(-1);
            // The last day of the previous month is its first day plus one month minus one day.
            // For a leap-year February this yields 29.
            lastUsageDateLabel.Text = $"{lastMonth.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} 1, {lastMonth.Year} - {lastMonth.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} {(new DateTime(lastMonth.Year, lastMonth.Month, 1)).AddMonths(1).AddDays(-1).Day}, {lastMonth.Year}";


            lastSavingsLabel.Text = "Last Month's Savings";
            lastSavingsDateLabel.Text = $"{lastMonth.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} 1, {lastMonth.Year} - {lastMonth.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture)} {(new DateTime(lastMonth.Year, lastMonth.Month, 1)).AddMonths(1).AddDays(-1).Day}, {lastMonth.Year}";

            double thisMonth = 0;
            double lastMonthUsage = 0;
            double lastMonthPartial = 0;

            // Unlike the weekly method, the field is dereferenced directly, so it must not be set
            // to null before this call.
            var usages = _energyUsageAndSummary.EnergyUsage;
            if(usages != null)
            {
                foreach (var usage in usages)
                {
                    thisMonth += usage.Usage?.Where(x => x.PeriodName == "CurrentMonth").FirstOrDefault()?.KWhUsed ?? 0;
                    lastMonthUsage += usage.Usage?.Where(x => x.PeriodName == "PreviousMonth").FirstOrDefault()?.KWhUsed ?? 0;
                    lastMonthPartial += usage.Usage?.Where(x => x.PeriodName == "PreviousMonthPartial").FirstOrDefault()?.KWhUsed ?? 0;
                    if (usage.DeviceId == hogOfTheMonthId)
                    {
                        hogOfTheMonth.Text = usage.DeviceName;
                    }
                }
            }

            thisUsageKWh.Text = $"{Math.Round(thisMonth, 1).ToString("0.0")} kWh";
            thisUsageMoney.Text = $"${Math.Round((thisMonth * electrictyPrice), 2).ToString()}";

            lastUsageKWh.Text = $"{Math.Round(lastMonthUsage, 1).ToString("0.0")} kWh";
            lastUsageMoney.Text = $"${Math.Round((lastMonthUsage * electrictyPrice), 2).ToString()}";

            if (_energyUsageAndSummary?.AvgBaselineDailyUsageKWH != null)
            {
                // The baseline is multiplied by a fixed 30 days whatever last month's real length.
                // A 31-day month with a 2 kWh/day baseline still compares against 60.
                var savingsD = (_energyUsageAndSummary.AvgBaselineDailyUsageKWH * 30) - lastMonthUsage;
                if (savingsD < 0)
                {
                    savingsD = 0;
                }
                // The value is rounded to two decimals but formatted with "0.0", so only one
                // decimal appears.
                lastSavingsKWh.Text = $"{Math.Round(savingsD, 2).ToString("0.0")} kWh";
                lastSavingsMoney.Text = $"${Math.Round((savingsD * electrictyPrice), 2).ToString()}";
            }

            var reduction = thisMonth - lastMonthPartial;
            var reductionPercentage = Math.Abs(reduction);

            var percentageLastWeek = 0;
            if (lastMonthPartial != 0)
            {
                // The month version uses the same truncated ratio as the weekly one. For example,
                // a partial total of 40 and a current total of 30 give 10 kWh and 25%.
                percentageLastWeek = (int)((reductionPercentage / lastMonthPartial) * 100);
            }
            else if (thisMonth > 0)
            {
                percentageLastWeek = 100;
            }
            else
            {
                percentageLastWeek = 0;
            }
            reductionPercentageLabel.Text = $"{Math.Round(reductionPercentage, 2)} kWh | {percentageLastWeek}%";

            // A tie again falls to the decrease image and the "Less than last month" text.
            if (reduction > 0)
            {
                usageGraphImage.Source = "summary_increase.png";
                lessThanGreatherThanLabel.Text = "More than last month";
            }
            else
            {
                usageGraphImage.Source = "summary_decrease.png";
                lessThanGreatherThanLabel.Text = "Less than last month";
            }

        }
    }
}
