/*
 * Fills the rewards tab with the user's point total, latest activity and any current or upcoming
 * demand response event, and opens the catalog or activity pages. OnTabAppearing shows a
 * full-screen spinner and loads the rewards summary. It then loads the demand response event and
 * hides the spinner once both have been shown. Redeem and GetActivities share one flag that
 * OnAppearing clears, so each visit to the page allows only one navigation.
 */
using System;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Rewards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardsPage : HomeTabsInterface
    {
        /// <summary>
        /// Holds the points from the last summary, or 0 when the summary came back null.
        /// </summary>
        private int _pointsTotal;
        
        /// <summary>
        /// Set by the first tap on either button, so that a second tap cannot push another page
        /// before this page reappears.
        /// </summary>
        private bool _buttonActive;

		public RewardsPage()
		{
			InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = (Color)Application.Current.Resources["DarkBlue"];

            // The background image takes the top half of the screen; for example, a screen height
            // of 800 gives 400.
            BackgroundImage.HeightRequest = App.ScreenHeight * 0.5;
        }

       public override async void OnTabAppearing()
        {
            this.LoadingSpinner.IsVisible = true;
            this.LoadingSpinner.HeightRequest = (double)App.ScreenHeight;

            base.OnTabAppearing();

            var summary = await AppService.RewardsService.Summary();

            if (summary != null)
            {
                _pointsTotal = summary.TotalPoints;

                var ActivityDesc = "It looks like you haven't earned any points yet. Connnect your A/C(s) to start earning rewards today!";
                var ActivityDate = "";

                // The default prompt and an empty date stay unless the latest activity has both a
                // description and a date.
                if (summary.LatestActivity?.ActivityDescription != null && summary.LatestActivity?.Date != null)
                {
                    ActivityDesc = summary.LatestActivity.ActivityDescription;
                    ActivityDate = summary.LatestActivity.Date.ToString("MM/dd/yyyy");
                }

                this.LatestActivity.Text = ActivityDesc;
                this.ActivityDate.Text = ActivityDate;
            }
            else
            {
                _pointsTotal = 0;
            }

            // "n0" adds group separators and drops decimals, so 12345 shows as "12,345" under an
            // en-US culture.
            this.PointsTotal.Text = string.Format("{0:n0}", _pointsTotal);

            var drEvent = await AppService.GetDemandResponseEvent();
            
            var drHeader = "Upcoming Events";
            var drSummary = "Connect or keep your kits online to be rewarded for participating in the next event!";

            if (drEvent != null && (drEvent.IsCurrentEvent || drEvent.IsUpcomingEvent))
            {
                // If both flags are set, "Current Event" wins over "Upcoming Event".
                drHeader = drEvent.IsCurrentEvent ? "Current Event" : drEvent.IsUpcomingEvent ? "Upcoming Event" : drHeader;
                this.DRDate.IsVisible = true;
                // The day and the time range are both formatted from local times, so the shown
                // date matches the local day of the range.
                this.DRDate.Text = drEvent.EventStartDate.ToLocalTime().ToString("MM/dd/yy") + " (" + ScheduleFormatConverters.GetDRTimeRange(drEvent.EventStartDate.ToLocalTime(), drEvent.EventEndDate.ToLocalTime()) + ")";
                drSummary = "Potential earnings for participation!";
            }
            else
            {
                this.DRDate.IsVisible = false;
            }
            this.DRHeader.Text = drHeader;
            this.DRSummary.Text = drSummary;
            this.LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            // Clearing the flag here re-enables both buttons after a pushed page is popped and
            // this page appears again.
            _buttonActive = false;          
        }

        private async void Redeem(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushAsync(new RewardsCatalog(AppService));
            }
        }

        private async void GetActivities(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushAsync(new RewardsActivity(AppService));
            }
        }
    }
}
