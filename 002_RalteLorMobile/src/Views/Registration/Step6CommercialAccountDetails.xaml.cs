/*
 * Collects a commercial account holder's name and postal address during registration and checks
 * the entries on the device. It then sends them to the registration service and moves on to the
 * time zone step. The constructor fills the state picker, preselects an entry containing "ny", and
 * makes each field's return key move focus to the next field. The `_buttonActive` flag is shared
 * by the close and submit flows to block a second tap while one is running. Each flow sets the
 * flag before awaiting and clears it only when the user stays on this page, and `OnAppearing` also
 * resets it.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.API.Models.Common;
using RalteLor.API.Models.Extensions;

namespace RalteLor.Mobile.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Step6CommercialAccountDetails : ContentPage
    {

        // Services
        IAppService _appService;

        /// <summary>
        /// The picker's item source. Both the index bounds check in validation and the state name
        /// sent on submit read from this collection, so it must stay bound to `StateDropdown`.
        /// </summary>
        ObservableCollection<string> AllStates;

        bool _buttonActive = false;

        public Step6CommercialAccountDetails(IAppService apps)
        {
            InitializeComponent();
            NavTitle.Text = Title;
            NavigationPage.SetHasNavigationBar(this, false);

            _appService = apps;

            AllStates = new ObservableCollection<string>(Constants.States);
            StateDropdown.ItemsSource = AllStates;
            // If several entries contain "ny" once lowercased, the loop keeps the last one. If
            // none match, the index stays -1 and the picker is left without a selection.
            int nyIndex = -1;
            for (int i = 0; i < AllStates.Count; i++)
            {
                if (AllStates[i].ToLower().Contains("ny")) { nyIndex = i; }
            }
            if (nyIndex > -1) { StateDropdown.SelectedIndex = nyIndex; }

            FirstName.ReturnCommand = new Command(() => { LastName.Focus(); });
            LastName.ReturnCommand = new Command(() => { StreetAddress.Focus(); });
            StreetAddress.ReturnCommand = new Command(() => { City.Focus(); });
            // `ZipCode` gets no return command here.
            City.ReturnCommand = new Command(() => { StateDropdown.Focus(); });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.StatusBarService.SetDefaultStatusBarColor();
            // After a successful submit the flag stays set while `Step7TimeZone` is pushed.
            // Clearing it here re-enables the buttons when the user navigates back to this page.
            _buttonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            Handle_CloseTapped();
            // Returning true stops the default back navigation, so only a confirmed close dialog
            // leaves the page.
            return true;
        }

        public async void Handle_CloseTapped(object sender = null, EventArgs e = null)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                bool confirm = await DisplayAlert("Are you sure?", "You will need to start over if you leave this page.", "Confirm", "Cancel");
                if (confirm)
                {
                    // The flag is left set because the page is being popped.
                    await Navigation.PopToRootAsync();
                }
                else
                {
                    _buttonActive = false;
                }
            }
        }

        public async void SubmitClicked(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                // Validate fields
                string firstName = "";
                // A null `Text` becomes an empty string, so validation treats an untouched field
                // the same as a blank one.
                if (FirstName.Text != null) { firstName = FirstName.Text.Trim(); }

                string lastName = "";
                if (LastName.Text != null) { lastName = LastName.Text.Trim(); }

                string street = "";
                if (StreetAddress.Text != null) { street = StreetAddress.Text.Trim(); }

                string city = "";
                if (City.Text != null) { city = City.Text.Trim(); }

                string zip = "";
                if (ZipCode.Text != null) { zip = ZipCode.Text.Trim(); }

                int selectedStateIndex = StateDropdown.SelectedIndex;

                // `SelectedIndex` is -1 when no state is picked. Validation rejects that before
                // `AllStates` is indexed.
                bool formIsValid = await ValidateForm(firstName, lastName, street, city, zip, selectedStateIndex);
                if (formIsValid)
                {
                    // Call ws
                    RalteLor.API.Models.Common.Errors.APIError err = _appService.RegistrationService.AddCommercialUserInfo(firstName, lastName, street, 
                                                                                                                            city, zip, AllStates[selectedStateIndex]);

                    // On success the flag stays set until `OnAppearing` runs again. On a service
                    // error the message is shown and the button is re-enabled.
                    if (!err.IsError)
                    {
                        await Navigation.PushAsync(new Step7TimeZone(_appService));
                    }
                    else
                    {
                        await DisplayAlert("Error", err.Message, "OK");
                        _buttonActive = false;
                    }
                }
                else
                {
                    _buttonActive = false;
                }
            }
        }

        /// <summary>
        /// Checks fields in on-screen order and stops at the first failure, so only one alert is
        /// shown per submit attempt.
        /// </summary>
        async Task<bool> ValidateForm(string firstName, string lastName, string street, string city, string zip, int stateIndex)
        {
            if (string.IsNullOrEmpty(firstName))
            {
                await DisplayAlert("Please enter your first name.", "", "OK");
                return false;
            }

            if (string.IsNullOrEmpty(lastName))
            {
                await DisplayAlert("Please enter your last name.", "", "OK");
                return false;
            }

            if (string.IsNullOrEmpty(street))
            {
                await DisplayAlert("Please enter your street address.", "", "OK");
                return false;
            }

            if (string.IsNullOrEmpty(city))
            {
                await DisplayAlert("Please enter your town or city.", "", "OK");
                return false;
            }

            // The trimmed zip must be exactly five characters long. For example, "12345" passes,
            // while "1234" or "123456" fails.
            if (string.IsNullOrEmpty(zip) || zip.Length != 5)
            {
                await DisplayAlert("Please enter a 5 digit zip code.", "", "OK");
                return false;
            }

            // This range check is what makes `AllStates[selectedStateIndex]` in `SubmitClicked`
            // safe to read.
            if ((stateIndex < 0) || (stateIndex >= AllStates.Count))
            {
                await DisplayAlert("Please select a state.", "", "OK");
                return false;
            }
            return true;
        }
    }
}
