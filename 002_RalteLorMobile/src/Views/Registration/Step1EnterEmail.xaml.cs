/*
 * Collects an email address and how the device was obtained, checks both, sends them to the
 * registration service for verification and moves to the email-sent page on success. SubmitClicked
 * drives the flow: it validates with ValidateForm, then calls SendEmailForVerification, which
 * shows a spinner around the service call and shows an alert on an error response. A shared flag
 * blocks repeated submits while a request is in progress and is reset whenever the page appears
 * again.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using System.Collections;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Forms.Xaml;
using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Services;

namespace RalteLor.Mobile.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Step1EnterEmail : ContentPage
    {
        private IAppService _appService;
        private ObservableCollection<string> DropdownItems;
        /// <summary>
        /// Guard against double taps: true while a submit is being handled, and left true after a
        /// successful push so the page cannot submit again until OnAppearing resets it.
        /// </summary>
        bool _buttonActive;

        public Step1EnterEmail(IAppService apps)
        {
            InitializeComponent();
            _appService = apps;

            // Setup Dropdown Items
            DropdownItems = new ObservableCollection<string>
            {
                "My utility company", 
                "Other"
            };

            Dropdown.ItemsSource = DropdownItems as IList;
            // Index 0 is the default, so ValidateForm's index check only rejects when the
            // selection has been cleared to -1.
            Dropdown.SelectedIndex = 0;

            // Setup Return Commands
            Email.ReturnCommand = new Command(() => Dropdown.Focus());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Make sure the correct status bar color is set for this page
            App.StatusBarService.SetDefaultStatusBarColor();

            // Set Button Active
            _buttonActive = false;
        }

        public async void SubmitClicked(object sender, EventArgs e)
        {
            if(_buttonActive)
            {
                return;
            }
            // Set before any await, so a second tap during the alerts or the network call returns
            // early.
            _buttonActive = true;
            
            // Null entry text becomes an empty string, so ValidateForm reports it as a missing
            // email.
            string email = "";
            if(Email.Text != null)
            {
                email = Email.Text.Trim();
            }

            int selectedIndex = Dropdown.SelectedIndex;
            
            if(await ValidateForm(email, selectedIndex))
            {
                // Index 0 is the first dropdown item, the utility option; index 1 sends false.
                bool isUtility = selectedIndex == 0;

                if(await SendEmailForVerification(email, isUtility))
                {
                    // Redirect to check email page
                    await Navigation.PushAsync(new Step2EmailSent(_appService));
                }
                else
                {
                    _buttonActive = false;
                }
            }
            else
            {
                _buttonActive = false;
            }   
        }

        async Task<bool> ValidateForm(string email, int selectedIndex)
        {
            // Check if email entry is empty
            if(String.IsNullOrEmpty(email))
            {
                await DisplayAlert("Please enter your email.", "If you signed up through your utility, use the same email address you used to sign up for the program.", "OK");
                return false;
            }

            // Check if dropdown is valid
            if(selectedIndex != 0 && selectedIndex != 1)
            {
                await DisplayAlert("", "Please select how you obtained your RalteLor device.", "OK");
                return false;
            }

            return true;
        }

        async Task<bool> SendEmailForVerification(string email, bool isUtility)
        {
            // Show Loader
            LoadingSpinner.IsVisible = true;

            // Send email for verification
            APIError response = null;
            try
            {
                // An exception here is logged and leaves response null.
                response = await _appService.RegistrationService.ValidateEmail(email, isUtility); 
            }
            catch(Exception e)
            {
                Console.WriteLine("Error -- Step1EnterEmail -- " + e.Message);
            }
            


            // Hide Loader
            LoadingSpinner.IsVisible = false;

            // Handle Response
            if(response != null && response.IsError)
            {
                // Returning false lets SubmitClicked clear the guard so the user can correct the
                // email and retry.
                await DisplayAlert("Error", response.Message, "OK");
                return false;
            }
            else 
            {
                return true;
            }
        }
    }
}
