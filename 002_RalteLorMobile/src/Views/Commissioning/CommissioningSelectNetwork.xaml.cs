/*
 * Fetches the Wi-Fi access points seen by the commissioning service, shows the usable ones in a
 * list, and opens the password page for the one the user taps. The first appearance covers the
 * initial fetch with a modal loader page. Later fetches come from pull-to-refresh, which uses the
 * list's own indicator instead of the inline spinner. A shared _buttonActive flag blocks repeated
 * taps on a network or on cancel until the page appears again or the exit prompt is declined.
 */
using System;
using Syncfusion.XForms.Buttons;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Models.Xml;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.ViewHelpers;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningSelectNetwork : ContentPage
    {
        // Global Vars
        private IAppService _appService;

        public AccessPointsList _apList;
        public ObservableCollection<AccessPoint> Items;
        /// <summary>
        /// Set only by the refresh command so the inline spinner stays hidden during a pull
        /// refresh; every fetch clears it when it ends.
        /// </summary>
        private bool _isDragDownRefresh;
        private bool _buttonActive;
        /// <summary>
        /// Cleared after the first fetch, so coming back from the password page does not fetch
        /// again while this stays false.
        /// </summary>
        public bool showLoader = true;

        public CommissioningSelectNetwork(IAppService apps)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;

            // The returned task is not awaited, so the command returns before the fetch finishes.
            MyListView.RefreshCommand = new Command(() =>
            {
                _isDragDownRefresh = true;
                PopulateApListData();
            });
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            if (showLoader)
            {
                await Navigation.PushModalAsync(new Home.LoaderPage(true), false);
                await PopulateApListData();
                showLoader = false;
                await Navigation.PopModalAsync(false);
            }
            // Re-enables taps when the page shows again, for example after the password modal is
            // popped.
            _buttonActive = false;
        }

        public async System.Threading.Tasks.Task PopulateApListData()
        {
            if (!_isDragDownRefresh)
            {
                LoadingSpinner.IsVisible = true;
            }

            // Requests the list once. If the service returns no AccessPoints list, the spinner is
            // cleared and a pull refresh can request it again.
            _apList = await _appService.CommissioningService.GetAPList();
            if (_apList?.AccessPoints == null)
            {
                LoadingSpinner.IsVisible = false;
                MyListView.IsRefreshing = false;
                _isDragDownRefresh = false;
                return;
            }

            //fill list
            Items = new ObservableCollection<AccessPoint>();
            MyListView.ItemsSource = Items;

            foreach (var item in _apList.AccessPoints)
            {
                // Skips empty SSIDs and any SSID holding a character listed in
                // ContainsSpecialCharacter, so "Cafe&Bar" is not shown.
                if (item.SSID != "" && !ContainsSpecialCharacter(item.SSID))
                {
                    WiFiViewModel test = new WiFiViewModel(item);
                    Items.Add(test);
                }
            }

            LoadingSpinner.IsVisible = false;
            MyListView.IsRefreshing = false;
            _isDragDownRefresh = false;
        }

        /// <summary>
        /// Returns true if the SSID holds any of &amp; " ' &lt; or &gt;.
        /// </summary>
        public bool ContainsSpecialCharacter(string SSID)
        {
            if (SSID.Contains("&") || SSID.Contains("\"") || SSID.Contains("'") || SSID.Contains("<") ||
                SSID.Contains(">"))
            {
                return true;
            }
            return false;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the hardware back press as handled, so it does not leave the
            // page.
            return true;
        }

        private async void NetworkSelected(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // The tapped row's binding context is its view model; this cast needs the sender
                // to be a Grid.
                WiFiViewModel item = (WiFiViewModel)(sender as Grid).BindingContext;
                await Navigation.PushModalAsync(new CommissioningEnterWiFiPassword(_appService, item), false);
            }
        }
        private async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                if (await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning?", "Yes",
                    "No"))
                {
                    // Replacing the main page discards the whole commissioning navigation stack.
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                }
                else
                {
                    _buttonActive = false;
                }
            }

        }
    }
}
