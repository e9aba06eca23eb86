/*
 * Shows a troubleshooting step inside commissioning with four actions: exit to home, go back,
 * retry, or contact support. A shared _buttonActive flag lets only one action start per appearance
 * of the page. The retry action finds an earlier commissioning page on the modal stack and calls
 * that page's own search or update method.
 */
using System;
using System.Linq;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.Views.Home.SideNav;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning.TroubleshootingPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TroubleshootingFastSpin : ContentPage
    {
        IAppService _appService;
		/// <summary>
		/// Set by every handler before it acts, so repeated taps are ignored; it is cleared only in
		/// OnAppearing or when the exit prompt is declined.
		/// </summary>
		bool _buttonActive;

        public TroubleshootingFastSpin(IAppService apps)
        {
            InitializeComponent();

            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();
            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing here re-enables the buttons whenever the page is shown again, for example
            // after a modal above it is popped.
            _buttonActive = false;
        }

        async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                bool exitResponse = await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning?", "Yes", "No");
                if (exitResponse == true)
                {
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                }
                else
                {
                    // The user declined to exit, so the buttons must work again; otherwise the
                    // page would stay inert.
                    _buttonActive = false;
                }
            }
        }

        async void BackButton(object sender, EventArgs e)
        {
			if (!_buttonActive)
			{
				_buttonActive = true;
				await Navigation.PopModalAsync(false);
			}
        }

		async void Handle_Okay(object sender, EventArgs e)
		{
			if (!_buttonActive)
			{
				_buttonActive = true;

				// Pages are matched by Title. The checks run in order: password page, then
				// configure page only when its response is a rejoin, then add-device page only
				// when it is not. With no match nothing happens, and the buttons stay disabled
				// until the page reappears.
				var oldPageNext = Navigation.ModalStack.FirstOrDefault(x => x.Title == "CommissioningEnterWifiPassword");
				var commissioningEnterPassword = oldPageNext as CommissioningEnterWiFiPassword;

				if (commissioningEnterPassword != null)
				{
					// The loader is pushed on top before the earlier page's method runs.
					await Navigation.PushModalAsync(new LoaderPage(true), false);
					await commissioningEnterPassword.SearchForWifiModlet();
				}
                else 
				{
					var oldPageConfigureModlet = Navigation.ModalStack.FirstOrDefault(x => x.Title == "CommissioningConfigureModlet");
					var oldPageAddDeviceNext = Navigation.ModalStack.FirstOrDefault(x => x.Title == "CommissioningAddDevice");

					var commissionintConfigureModlet = oldPageConfigureModlet as CommissioningConfigureModlet;
					if (commissionintConfigureModlet != null && commissionintConfigureModlet._searchForWifiModletResponse.IsRejoin)
					{
						await Navigation.PushModalAsync(new LoaderPage(true), false);
						await commissionintConfigureModlet.CheckForUpdatedModlet();
					}
					else
					{
						var commissionintAddDevice = oldPageAddDeviceNext as CommissioningAddDevice;
						if (commissionintAddDevice != null && !commissionintAddDevice._searchForWifiModletResponse.IsRejoin)
						{
							await Navigation.PushModalAsync(new LoaderPage(true), false);
							await commissionintAddDevice.CheckForUpdatedModlet();
						}
					}
				}
			}
		}

        async void Handle_ContactSupport(object sender, EventArgs e)
        {
			if (!_buttonActive)
			{
				_buttonActive = true;
				// The support page is handed to the new home layout.
				Application.Current.MainPage = new HomeLayout(_appService, new SupportPage());
			}
        }
    }
}
