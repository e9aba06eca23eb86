/*
 * Shows an SMS consent page where the user accepts or declines text messages, with a toggle
 * between a short and a long version of the consent wording. On submit, the text of the checked
 * radio button decides the choice, which `SavePreference` sends through the user service while a
 * spinner is visible. On success the app's main page is replaced with the home layout; on failure
 * an alert is shown. The `_submitActive` flag blocks overlapping submissions: it is set at the
 * start of a submit and cleared when the page appears or when a submit fails.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Services;
using System.Threading.Tasks;

namespace RalteLor.Mobile.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SMSConsentForm : ContentPage
    {
        IAppService _appService;
        /// <summary>
        /// True while the long wording and terms link are visible and the label offers "Show less";
        /// false for the short view.
        /// </summary>
        bool AdditionalTextShown;
        /// <summary>
        /// Set while a submit is in progress so repeated taps are ignored.
        /// </summary>
        bool _submitActive;

        public SMSConsentForm(IAppService apps)
        {
            InitializeComponent();
            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.StatusBarService.SetDefaultStatusBarColor();
            // Clears the submit guard each time the page appears, so it can be submitted again
            // after returning to it.
            _submitActive = false;
        }

        public async void Handle_ShowMoreTapped(object sender, EventArgs e)
        {
            if (AdditionalTextShown)
            {
                ShortText.IsVisible = true;
                LongText1.IsVisible = false;
                LongText2.IsVisible = false;
                LongText3.IsVisible = false;
                TermsLink.IsVisible = false;
                ShowMoreLabel.Text = "Show more";
                AdditionalTextShown = false;
            }
            else
            {
                ShortText.IsVisible = false;
                LongText1.IsVisible = true;
                LongText2.IsVisible = true;
                LongText3.IsVisible = true;
                TermsLink.IsVisible = true;
                ShowMoreLabel.Text = "Show less";
                AdditionalTextShown = true;
            }
        }

        public void Handle_TermsTapped(object sender, EventArgs e){
            Device.OpenUri(new Uri("https://utility-program.example/terms-conditions"));
        }

        public async void Handle_SubmitTapped(object sender, EventArgs e)
        {
            if (!_submitActive){
                _submitActive = true;
                // CheckedItem is taken from the radio group that `Accept` belongs to; when no
                // button is checked, the null check below routes to the "Please accept or decline"
                // alert.
                Syncfusion.XForms.Buttons.SfRadioButton carbonRb = (Syncfusion.XForms.Buttons.SfRadioButton)Accept.GroupKey.CheckedItem;
                if (carbonRb?.Text != null){
                    // Any label containing "accept" in any case counts as consent, so "Accept"
                    // gives true and "Decline" gives false.
                    var result = await SavePreference(carbonRb.Text.ToLower().Contains("accept"));
                    if (result){
                        await DisplayAlert("Saved!", "", "OK");
                        // The flag stays set here because this page is replaced as the main page.
                        Application.Current.MainPage = new RalteLor.Mobile.Views.Home.HomeLayout(_appService, null);
                    }
                    else {
                        await DisplayAlert("Error", "Changes not saved!", "OK");
                        // Clears the guard so the user can retry after a failed save.
                        _submitActive = false;
                    }
                }
                else {
                    await DisplayAlert("Error", "Please accept or decline", "OK");
                    _submitActive = false;
                }
            }
        }

        async Task<bool> SavePreference(bool accepted){
            LoadingSpinner.IsVisible = true;
            API.Models.Common.Errors.APIError response = null;
            try
            {
                // An exception is only logged, and `response` stays null, so the method reports
                // failure.
                response = await _appService.UserService.UpdateSMSPrefs(accepted);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Error -- DeviceSettings -- " + e.Message);
            }
            LoadingSpinner.IsVisible = false;
            // Returns true only for a non-null response whose `IsError` is false.
            return (response != null && !response.IsError);
        }
    }
}
