/*
 * A week/month toggle: each tap recolors both segments to highlight the chosen one. Only when the
 * period actually changes does it flip IsWeekTimePeriod and ask the host Page to reload weekly or
 * monthly usage. When Page is null, only the colors change.
 */
using RalteLor.Mobile.Views.Home.Tabs.Summary;
using RalteLor.Mobile.Views.Home.Tabs.Usage;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.ViewHelpers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WeekMonthSelector : ContentView
    {
        /// <summary>
        /// Starts true in the constructor, so a first tap on week reloads nothing.
        /// </summary>
        public bool IsWeekTimePeriod;
        /// <summary>
        /// Assigned by the host; only UsagePage and SummaryPage are reloaded, and other
        /// implementations get recoloring only.
        /// </summary>
        public HomeTabsInterface Page;
        private Color _brownishGray;
        private Color _white;

        public WeekMonthSelector()
        {
            // Both colors are read from application resources; a missing key throws here.
            _brownishGray = (Color)Xamarin.Forms.Application.Current.Resources["BrownishGray"];
            _white = (Color)Xamarin.Forms.Application.Current.Resources["White"];
            IsWeekTimePeriod = true;
            InitializeComponent();
        }

        public async void WeekSummary(object sender, System.EventArgs e)
        {
            WeekBackground.BackgroundColor = _brownishGray;
            WeekLabel.TextColor = _white;
            MonthBackground.BackgroundColor = _white;
            MonthLabel.TextColor = _brownishGray;
            // Tapping the already selected period still reapplies colors but skips the reload.
            if (!IsWeekTimePeriod)
            {
                IsWeekTimePeriod = true;
                if (Page != null)
                {
                    if (Page is UsagePage)
                        (Page as UsagePage).PopulateWeeklyUsage();
                    else if (Page is SummaryPage)
                        (Page as SummaryPage).PopulateWeeklyUsage();
                }
            }
        }

        public async void MonthSummary(object sender, System.EventArgs e)
        {
            WeekBackground.BackgroundColor = _white;
            WeekLabel.TextColor = _brownishGray;
            MonthBackground.BackgroundColor = _brownishGray;
            MonthLabel.TextColor = _white;
            // Mirrors WeekSummary: a reload happens only on a switch from week to month.
            if (IsWeekTimePeriod)
            {
                IsWeekTimePeriod = false;
                if (Page != null)
                {
                    if (Page is UsagePage)
                        (Page as UsagePage).PopulateMonthlyUsage();
                    else if (Page is SummaryPage)
                        (Page as SummaryPage).PopulateMonthlyUsage();
                }
            }
        }
    }
}
