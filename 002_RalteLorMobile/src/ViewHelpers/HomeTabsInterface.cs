using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Common;
using System;
using RalteLor.Mobile.Views.Home.Tabs;
using RalteLor.Mobile.Views.Home.Tabs.Devices;
using RalteLor.Mobile.Views.Home.Tabs.Rewards;
using static RalteLor.Mobile.Views.App;
using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    /// <summary>
    /// Base page for the home tabs that wraps content in the DRLayout template and drives the event
    /// banner.
    /// </summary>
    public class HomeTabsInterface : ContentPage
    {
        //Keeps a reference to the app service
        public IAppService AppService { get; set; }
        /// <summary>
        /// Guards against stacking alerts from repeated taps; cleared on Close, on a failed switch
        /// to the tab bar, and when a tab appears.
        /// </summary>
        private bool _bannerTappedActive = false;
        private Grid _drLayoutGrid;
        private Label _drBannerLabel;
        private BoxView _drLayoutBackground;
        private BoxView _drBannerClickListener;

        public HomeTabsInterface()
        {
            // Throws if the DRLayout resource is missing, since the indexer has no fallback.
            ControlTemplate = (ControlTemplate)Application.Current.Resources["DRLayout"];
        }

        protected override void OnApplyTemplate()
        {
            try
            {
                // A missing part leaves the later fields null, and AddDR returns early only when
                // the grid is null.
                _drLayoutGrid = (Grid)GetTemplateChild("DRLayoutGrid");
                _drBannerLabel = (Label)GetTemplateChild("DRBannerLabel");
                _drLayoutBackground = (BoxView) GetTemplateChild("DRLayoutBackground");
                _drBannerClickListener = (BoxView) GetTemplateChild("DRBannerClickListener");
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Error -- DR Banner -- " + ex.Message);
            }
        }


        /* -- DR BANNER METHODS -- */

        /*
         * Adds the -- DR BANNER -- to the page when there is a current, upcoming or past event, otherwise removes the banner row
         */
        private async void AddDR()
        {
            //Add the DR Banner
            if (AppService != null && _drLayoutGrid != null)
            {
                //Check for any events (check api search event end dates)
                DemandResponseViewModel drEvent = await AppService.GetDemandResponseEvent();

                //If it is the current event, or upcoming event, or in the past, then show it on the banner
                if (drEvent != null && (drEvent.IsCurrentEvent || drEvent.IsUpcomingEvent || drEvent.IsPastEvent))
                {
                    // The height read here is the label's last laid-out height, not one measured
                    // for the new text.
                    _drBannerLabel.Text = drEvent.BannerShortMessage;
                    var controlHeight = _drBannerLabel.Height;
                    // Labels taller than 24 get 32 of padding, so a height of 40 gives a row of
                    // 72; smaller or unmeasured labels fall back to Auto.
                    _drLayoutGrid.RowDefinitions[0].Height = controlHeight > 24 ? controlHeight + 32 : GridLength.Auto;

                    //Remove Click Events From Any Prior Opt Out Button (could be remained when showing past event)
                    while(_drBannerClickListener.GestureRecognizers.Count > 0)
                        _drBannerClickListener.GestureRecognizers.Remove(_drBannerClickListener.GestureRecognizers[0]);

                    //Change special styling if past event
                    if (drEvent.IsPastEvent)
                    {
                        _drLayoutBackground.BackgroundColor = (Color) Application.Current.Resources["NeonBlue"];
                        // A past event collapses the second column and adds no tap handler, so its
                        // banner cannot be tapped.
                        _drLayoutGrid.ColumnDefinitions[1].Width = 0;
                    }
                    else
                    {
                        _drLayoutBackground.BackgroundColor = (Color)Application.Current.Resources["Black"];
                        _drLayoutGrid.ColumnDefinitions[1].Width = GridLength.Auto;

                        //Add click event with closure so we return correct page info
                        TapGestureRecognizer tgr = new TapGestureRecognizer();
                        // The closure captures this event, so a tap opens the alert for the event
                        // shown when the handler was added.
                        tgr.Tapped += (s, e) => OnBannerTapped(drEvent);
                        _drBannerClickListener.GestureRecognizers.Add(tgr);
                    }
                }
                else
                {
                    //There are no events to show, so remove the row DRBannerRow from the grid
                    _drLayoutGrid.RowDefinitions[0].Height = 0;
                }
            }
        }

        /*
         * Allows us to control behaviour on banner clicks for DR events
         */
        public async void OnBannerTapped(DemandResponseViewModel drEvent)
        {
            //If active, just return to avoid multiple event triggering of confirm box. Otherwise set flag to true and reset at end of event
            if (_bannerTappedActive)
                return;
            else
                _bannerTappedActive = true;

            // The message is built as "prefix + weekday from time range. Earn Cool Points or
            // rewards for each A/C that fully participates!".
            string message = "";
            
            //Modify message text for Cool Points users
            if (AppService.IsLanlaDexUser()) {
                message += "Cool Points Hours are ";
            } else {
                message += "There is a conservation event on ";
            }

            //Event Date
            message += drEvent.EventStartDate.ToLocalTime().ToString("dddd") + " from " + ScheduleFormatConverters.GetDRTimeRange(drEvent.EventStartDate.ToLocalTime(), drEvent.EventEndDate.ToLocalTime());

            // "Earn" relies on the date part ending without a full stop.
            message += ". Earn";

            //Modify end of message for Cool Points users
            if (AppService.IsLanlaDexUser())
            {
                message += " Cool Points";
            } else
            {
                message += " rewards";
            }

            message += " for each A/C that fully participates!";

            // Any event that is not current, past ones included, is titled as upcoming.
            string titleText = drEvent.IsCurrentEvent ? "Event in progress!" : "Upcoming event";

            //If currently on devices page, go straight to opt out page, otherwise navigate to it
            if (await DisplayAlert(titleText, message, "Opt Out", "Close"))
            {
                // The devices page already has a navigation stack, so it pushes the opt out page
                // directly.
                if (this is DevicesPage)
                {
                    await Navigation.PushAsync(new DROptOutPage(AppService));
                }
                else
                {
                    //Navigate to the Opt Out Page IF the TAB BAR is present -- else if not then do nothing
                    try
                    {
                        // The cast throws if the grandparent is some other page; the catch below
                        // covers that.
                        var rootPage = (HomeTabsPage)Parent?.Parent;

                        //Navigate to screen if tab bar page exists, if not do nothing
                        if (rootPage != null)
                        {
                            // The flag is set before switching tabs so the devices tab can read it
                            // when it appears.
                            rootPage.SetNavigationFlags(HomeTabsPage.ChangeTabsOptions.GoToOptOutDR, null);

                            //Navigate to Devices Tab -- for a tabbed page we just switch to Tab1 in this instance
                            rootPage.CurrentPage = rootPage.Children[0];
                        }
                    }
                    catch (Exception e)
                    {
                        System.Console.WriteLine("Error -- HomeTabsInterface -- Error navigating to DR page -- " + e.Message);
                        // After a successful switch the flag stays set until OnTabAppearing clears
                        // it.
                        _bannerTappedActive = false;
                    }
                }
            } else {
                // Closing the alert frees the banner for the next tap.
                _bannerTappedActive = false;
            }
        }


        /* -- LAYOUT CONTROL METHODS -- */

        /*
         * Sets the status bar colors and the DR banner when a tab appears, pages can override it
         */
        public virtual async void OnTabAppearing()
        {
            //Set the fixed status bar for iOS and Android - browns and greens that match the Welcome Carousel
            if(this is RewardsPage) {
                // Only the rewards page gets its own status bar color; every other tab uses the
                // default.
                StatusBarService.SetRewardsPageStatusBarColor();
            } else {
                StatusBarService.SetDefaultStatusBarColor();
            }

            //Reset DR Banner Before Altering
            _bannerTappedActive = false;

            // AddDR runs without being awaited, so this returns before the banner is updated.
            AddDR();
            
        }
    }
}
