/*
 * Fills each dashboard view model with AddTestData and checks what must hold for any random draw:
 * one point per day, bounds between related counts, and each Total equal to its sum over Data.
 * From and To fall mid-day, so the generators must widen the span to whole days. AssertDays pins
 * that shape first, then each test checks its own rules.
 */
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;
using RalteLor.API.Models.Partners.ViewModels;
using Xunit;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.Tests.ApiModels
{
    /// <summary>
    /// The generators draw random figures, so these tests check the shape and the sums they promise.
    /// </summary>
    public class DashboardTestDataTests
    {
        /// <summary>
        /// Starts mid-afternoon, so the expected start is that day's midnight.
        /// </summary>
        private static readonly DateTime From = new DateTime(2024, 1, 3, 14, 0, 0);
        /// <summary>
        /// Ends at 09:00 on the 5th, yet the data must still run through the 6th.
        /// </summary>
        private static readonly DateTime To = new DateTime(2024, 1, 5, 9, 0, 0);
        private static readonly List<CustomerType> Customers = new List<CustomerType> { CustomerType.New };
        private static readonly List<TechnologyType> Technologies = new List<TechnologyType> { TechnologyType.SmartAC };
        /// <summary>
        /// The four midnights from 3 to 6 January.
        /// </summary>
        private static readonly IEnumerable<DateTime> Days = Enumerable.Range(0, 4).Select(i => From.Date.AddDays(i));

        /// <summary>
        /// One point a day at midnight, from the start day through the day after the end day.
        /// </summary>
        private static void AssertDays<T>(DataViewModel<T> model, Func<T, DateTime> date)
        {
            // For this span the ends are 3 January and 6 January, compared as one tuple.
            Assert.Equal((From.Date, To.Date.AddDays(1)), (model.StartDate, model.EndDate));
            Assert.Equal(Days, model.Data.Select(date));
        }

        [Fact]
        public void Customer_service_data_chains_open_cases_from_day_to_day()
        {
            var m = new CustomerServiceViewModel();
            // Takes technologies before customers, unlike the other generators here.
            m.AddTestData("Program", Technologies, Customers, From, To);

            AssertDays(m, p => p.Date);
            // There is no earlier day to carry cases from.
            Assert.Equal(0, m.Data[0].CasesCreated);
            for (int i = 1; i < m.Data.Count; i++)
            {
                var prev = m.Data[i - 1];
                // Each day creates what the day before raised at 8am and 8pm plus what it left
                // open; 3, 2 and 4 on one day mean 9 created the next.
                Assert.Equal(prev.DailyCaseProgram8am + prev.DailyCaseProgram8pm + prev.CasesOpen, m.Data[i].CasesCreated);
                // The first day's open count is not checked.
                Assert.Equal(m.Data[i].CasesCreated - m.Data[i].CasesResolved, m.Data[i].CasesOpen);
            }
            Assert.Equal((m.Data.Sum(p => p.InboundCalls), m.Data.Sum(p => p.CasesResolved)), (m.TotalInboundCalls, m.TotalCasesResolved));
            // Summing CasesCreated instead would count each carried-over case again, so the total
            // uses the 8am and 8pm figures.
            Assert.Equal(m.Data.Sum(p => p.DailyCaseProgram8am + p.DailyCaseProgram8pm), m.TotalCasesCreated);
            var last = m.Data.Last();
            // By the same chain rule, this is what the last day would pass on to a following day.
            Assert.Equal(last.DailyCaseProgram8am + last.DailyCaseProgram8pm + last.CasesOpen, m.TotalCasesOpen);
        }

        [Fact]
        public void Enrollment_never_enrolls_more_than_signed_up()
        {
            var m = new EnrollmentViewModel();
            m.AddTestData("Program", Customers, Technologies, From, To);

            AssertDays(m, p => p.Date);
            Assert.All(m.Data, p => Assert.InRange(p.Enrolled, 0, p.Signups));
            Assert.Equal((m.Data.Sum(p => p.Signups), m.Data.Sum(p => p.Enrolled), m.Data.Sum(p => p.Projected)), (m.TotalSignUps, m.TotalEnrolled, m.TotalProjected));
        }

        [Fact]
        public void Inventory_falls_from_a_million_by_at_most_5000_a_day()
        {
            var m = new InventoryViewModel();
            m.AddTestData("Program", new List<ProductType> { ProductType.m5010 }, From, To);

            AssertDays(m, p => p.Date);
            var previous = 1000000;
            foreach (var p in m.Data)
            {
                // Each level lies between 5000 below the previous one and the previous one itself,
                // so four points end no lower than 980000.
                Assert.InRange(p.Available, previous - 5000, previous);
                previous = p.Available;
            }
        }

        [Fact]
        public void Rewards_never_redeem_more_than_was_earned_so_far()
        {
            var m = new RewardsViewModel();
            m.AddTestData("Program", Customers, Technologies, From, To);

            AssertDays(m, p => p.Date);
            Assert.Equal(0, m.Data[0].Redeemed);
            // i runs through Count, so every prefix, the whole series included, keeps its redeemed
            // sum at or below its earned sum.
            for (int i = 1; i <= m.Data.Count; i++)
            {
                Assert.True(m.Data.Take(i).Sum(p => p.Redeemed) <= m.Data.Take(i).Sum(p => p.Earned));
            }
            Assert.Equal((m.Data.Sum(p => p.Earned), m.Data.Sum(p => p.Redeemed)), (m.TotalEarned, m.TotalRedeemed));
        }

        [Fact]
        public void Technology_setups_never_outrun_account_setups()
        {
            var m = new SetupsViewModel();
            m.AddTestData("Program", Customers, Technologies, From, To);

            AssertDays(m, p => p.Date);
            Assert.Equal((m.Data.Sum(p => p.AccountSetups), m.Data.Sum(p => p.TechnologySetups)), (m.TotalAccountSetups, m.TotalTechnologySetups));
            // Only the totals are bounded; no per-day relation between the two counts is checked.
            Assert.InRange(m.TotalTechnologySetups, 0, m.TotalAccountSetups);
        }

        [Fact]
        public void Shipping_has_a_series_per_product_and_totals_across_them()
        {
            var m = new ShippingViewModel();
            m.AddTestData("Program", Customers, Technologies, From, To);

            // Assert.Equal compares the sequences in order, so the keys must hold every
            // ProductType in the order Enum.GetValues yields them.
            Assert.Equal(Enum.GetValues<ProductType>(), m.NetShippedByProductData.Keys);
            foreach (var series in m.NetShippedByProductData)
            {
                // Shipping has no single Data list for AssertDays, so each product's series is
                // checked against the midnights directly.
                Assert.Equal(Days, series.Value.Select(p => p.Date));
                Assert.Equal(series.Value.Sum(p => p.NetShipped), m.TotalNetShippedByProduct[series.Key]);
                // Delivered plus in-transit never exceeds that day's net shipped count.
                Assert.All(series.Value, p => Assert.True(p.Delivered + p.DevicesInTransit <= p.NetShipped));
            }
            Assert.Equal(m.TotalNetShippedByProduct.Values.Sum(), m.TotalNetShipped);
            Assert.Equal(m.NetShippedByProductData.Values.Sum(s => s.Sum(p => p.Delivered)), m.TotalDelivered);
        }

        [Fact]
        public void Software_usage_narrows_from_downloads_to_logins()
        {
            var m = new SoftwareUsageViewModel();
            m.AddTestData("Program", Customers, Technologies, From, To);

            AssertDays(m, p => p.Date);
            // Each day narrows: downloads at least account setups, which are at least logins, and
            // schedules set are at most a tenth of account setups.
            Assert.All(m.Data, p => Assert.True(p.Downloads >= p.AccountSetups && p.AccountSetups >= p.Logins && p.SchedulesSet <= p.AccountSetups / 10));
            Assert.Equal((m.Data.Sum(p => p.Downloads), m.Data.Sum(p => p.Logins), m.Data.Sum(p => p.SchedulesSet)), (m.TotalDownloads, m.TotalLogins, m.TotalSchedulesSet));
        }

        [Fact]
        public void Web_traffic_sums_counts_and_averages_rates()
        {
            var m = new WebTrafficViewModel();
            m.AddTestData("Program", Customers, Technologies, From, To);

            AssertDays(m, p => p.Date);
            Assert.Equal((m.Data.Sum(p => p.Visitors), m.Data.Sum(p => p.Conversions)), (m.TotalVisitors, m.TotalConversions));
            // The rate is the plain mean of the daily rates, matched to nine decimal places.
            Assert.Equal(m.Data.Average(p => p.DailyBounceRate), m.BounceRate, 9);
            // Ticks summed over the four points and divided as longs truncate, so the model's
            // average must truncate the same way.
            Assert.Equal(m.Data.Sum(p => p.DailyAverageSessionDuration.Ticks) / 4, m.AverageSessionDuration.Ticks);
        }

        [Fact]
        public void Email_statistics_narrow_from_sent_to_clicked_and_bounces_make_up_the_rest()
        {
            var m = new EmailStatisticsViewModel();
            m.AddTestData("Program", new List<EmailType> { EmailType.engagement }, new List<EmailPlatform> { EmailPlatform.mailChimp }, From, To);

            AssertDays(m, p => p.Date);
            Assert.Equal(("engagement", "mailChimp"), (m.EmailTypes.Single(), m.EmailPlatforms.Single()));
            Assert.All(m.Data, p => Assert.True(p.Sent >= p.Delivered && p.Delivered >= p.Opened && p.Opened >= p.Clicked));
            // Every message sent but not delivered counts as either a soft or a hard bounce.
            Assert.All(m.Data, p => Assert.Equal(p.Sent - p.Delivered, p.SoftBounce + p.HardBounce));
            Assert.Equal((m.Data.Sum(p => p.Sent), m.Data.Sum(p => p.HardBounce)), (m.TotalSent, m.TotalHardBounce));
        }
    }
}
