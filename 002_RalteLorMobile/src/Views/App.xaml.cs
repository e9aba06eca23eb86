/*
 * Sets up the app: it stores platform services in static properties, chooses the first page by
 * login state, and ties a refresh timer to the app lifecycle. OnStart and OnResume use _appService
 * and StatusBarService, which the constructor sets.
 */
using RalteLor.Mobile.DependencyServices;
using RalteLor.Mobile.Models.Xml;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.Views.Home.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.Licensing;
using RalteLor.Mobile.ViewHelpers;

namespace RalteLor.Mobile.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Xamarin.Forms.Application
	{
        private IAppService _appService;

        public static int ScreenHeight { get; set; }
        public static int ScreenWidth { get; set; }

        public static IStatusBarService StatusBarService { get; set; }
        public static INetworkStateService NetworkStateService { get; set; }
        public static Network CommissionInProgessModlet { get; set; }
        public App ()
		{
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

            InitializeComponent();
            LoadTemplates();

            _appService = new AppService();
            StatusBarService = DependencyService.Resolve<IStatusBarService>();
            NetworkStateService = DependencyService.Resolve<INetworkStateService>();

            // Logged-in users open HomeLayout directly. Other users start on WelcomePage inside a
            // NavigationPage.
            if (_appService.UserIsLoggedIn())
            {
                MainPage = new HomeLayout(_appService, null);
            }
            else
            {
                MainPage = new NavigationPage(new WelcomePage(_appService));
            }
        }

        protected override void OnStart ()
        {
            // Handle when your app starts
            _appService.StartRefreshTimer(15);
        }

        /// <summary>
        /// The timer stops while the app sleeps. OnResume starts it again with the same argument as
        /// OnStart.
        /// </summary>
        protected override void OnSleep ()
        {
            // Handle when your app sleeps
            _appService.StopRefreshTimer();
        }

        protected override void OnResume ()
        {
            // Handle when your app resumes
            if (_appService.UserIsLoggedIn())
            {
                StatusBarService.SetDefaultStatusBarColor();
            }
            else
            {
                StatusBarService.SetGrayStatusBarColor();
            }

            // Each step of the following cast chain uses as and ?., so OnTabAppearing is simply
            // skipped if the pages are nested differently.
            _appService.StartRefreshTimer(15);

            (((((MainPage as HomeLayout)?.Detail as NavigationPage)?.RootPage as HomeTabsPage)?.CurrentPage as NavigationPage)?.RootPage as HomeTabsInterface)?.OnTabAppearing();
        }
    }
}
