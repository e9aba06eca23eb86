using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat8 : ContentPage
    {
        #region VARIABLES

        /// <summary>
        /// A reference to the Application Service layer that holds application level data.
        /// </summary>
        private IAppService _appService;

        /// <summary>
        /// Prevent a user from clicking a button twice.
        /// </summary>
        private Boolean _buttonActive;

        #endregion VARIABLES

        /// <summary>
        /// Constructs the Commissioning Add Thermostat 8 View.
        /// </summary>
        /// <param name="apps">Application Service Layer.</param>
        public CommissioningAddThermostat8(IAppService apps)
        {
            // InitializeComponent must run before anything reads the XAML-built controls; here it
            // only builds the page, so the status bar call after it has no dependency on it.
            this.InitializeComponent();

            // Use gray Status bar
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
        }

        /// <summary>
        /// Called when the page appears and re-enables the buttons.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Re-enable the buttons.
            _buttonActive = false;
        }

        /// <summary>
        /// Overrides back button press to prevent users from being able to go back.
        /// </summary>
        /// <returns>True to disable back button, False to enable the back button.</returns>
        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press, so the wizard cannot be reopened at
            // an earlier step.
            return true;
        }

        /// <summary>
        /// When a user taps the Finish Button, replace the main page with the main app layout.
        /// </summary>
        /// <param name="sender">The object making the call.</param>
        /// <param name="e">An EventArgs that contains event data.</param>
        public async void Finish(Object sender, EventArgs e)
        {
            // _buttonActive is true while a tap is being handled, so a second tap on the button or
            // its overlaid label (both wired to this handler) is ignored.
            if (!_buttonActive)
            {
                // Never reset here, because MainPage is replaced and this page is discarded.
                _buttonActive = true;

                // Set the Application's MainPage back to the main layout.
                Application.Current.MainPage = new HomeLayout(_appService, null);
            }
        }

        /// <summary>
        /// When a user taps the Add Another Modlet button, open the Commissioning Ready page.
        /// </summary>
        /// <param name="sender">The object making the call.</param>
        /// <param name="e">An EventArgs that contains event data.</param>
        public async void AddAnotherModlet(Object sender, EventArgs e)
        {
            // Same guard as Finish: the button and the label over it both raise this handler.
            if (!_buttonActive)
            {
                _buttonActive = true;

                // The flag stays set while the modal is shown; OnAppearing clears it when this
                // page is visible again.
                await Navigation.PushModalAsync(new CommissioningReady(_appService));
            }
        }
    }
}
