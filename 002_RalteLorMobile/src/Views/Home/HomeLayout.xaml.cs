/*
 * Hosts the app's home screen as a master-detail page: a side menu (MasterPage) and a detail area
 * wrapped in a NavigationPage. The constructor shows either a supplied page or the home tabs, then
 * wires menu selection and puts the username in the menu header. Choosing a menu item swaps the
 * detail page and closes the menu. An item with no target type logs out and replaces the whole app
 * root with the welcome page.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home.SideNav;
using RalteLor.Mobile.Views.Home.Tabs;

namespace RalteLor.Mobile.Views.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeLayout : MasterDetailPage
    {
        #region Fields
        IAppService _appService;

        string _username;
        #endregion Fields

        #region Constructors
        public HomeLayout(IAppService apps, Page initialView = null)
        {
            InitializeComponent();

            _appService = apps;

            _username = _appService.GetUsername();

            // With no initial page given, the detail area opens on the home tabs.
            if (initialView == null)
            {
                this.Detail = new NavigationPage(new HomeTabsPage(_appService));
            }
            else
            {
                this.Detail = new NavigationPage(initialView);
            }

            MasterPage.ListView.ItemSelected += OnItemSelected;

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the swipe gesture that opens the side menu is turned off, so the menu
                // opens only through the toolbar.
                IsGestureEnabled = false;
            }

            LoadUsername();
        }
        #endregion Constructors

        #region Asynchronous methods
        async void LoadUsername()
        {
            if (_appService != null)
            {
                string userData = _appService.GetUsername();

                // A missing header label with a valid name does nothing. Only an empty or null
                // name shows the alert.
                if (MasterPage?.UsernameTitle != null && !string.IsNullOrEmpty(userData))
                {
                    MasterPage.UsernameTitle.Text = userData;
                }
                else if (string.IsNullOrEmpty(userData))
                {
                    await DisplayAlert("Error loading your data.", "Please check your internet connection.", "OK");
                }
            }
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            HomeLayoutMenuItem item = e.SelectedItem as HomeLayoutMenuItem;

            if (item == null)
                return;

            if (item.TargetType != null)
            {
                Page page;

                // These two pages need the app service, so they are built by hand. Any other
                // target goes through Activator and needs a public parameterless constructor.
                if (item.TargetType.ToString() == typeof(HomeTabsPage).ToString())
                {
                    page = new HomeTabsPage(_appService);
                }
                else if (item.TargetType.ToString() == typeof(SettingsPage).ToString())
                {
                    page = new SettingsPage(_appService);
                }
                else
                {
                    page = (Page)Activator.CreateInstance(item.TargetType);
                }

                Detail = new NavigationPage(page);
                IsPresented = false;
                // Clearing the selection lets the same item fire ItemSelected again the next time
                // it is tapped.
                MasterPage.ListView.SelectedItem = null;
            }
            else
            {
                // Logout is awaited before the root is replaced.
                await _appService.Logout();

                Application.Current.MainPage = new NavigationPage(new WelcomePage(_appService));
            }
        }
        #endregion Asynchronous methods
    }
}
