/*
 * Shows a registration step that fetches time zone names from the registration service into a
 * dropdown, preselects an Eastern entry when one matches, and on submit validates the choice,
 * records it with the service and pushes the password step. Utility registrants get the page's own
 * title row instead of the navigation bar, and their hardware back press goes through the close
 * confirmation. One _buttonActive flag stops a second close or submit tap while one is in
 * progress.
 */
using RalteLor.Mobile.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Step7TimeZone : ContentPage
    {
        IAppService _appService;

        ObservableCollection<string> AllTimeZones;

        /// <summary>
        /// Cleared on cancel, on failure and in OnAppearing, so buttons work again when the user
        /// comes back from the next step.
        /// </summary>
        bool _buttonActive;

        public Step7TimeZone(IAppService apps)
		{
			InitializeComponent();

            _appService = apps;
            if (_appService.RegistrationService.RegistrationUserIsUtility())
            {
                NavTitle.Text = Title;
                NavigationPage.SetHasNavigationBar(this, false);
                App.StatusBarService.SetDefaultStatusBarColor();
            }
            else
            {
                // Non-utility users keep the standard navigation bar, so the custom title row is
                // collapsed to zero height.
                GridLayout.RowDefinitions[0].Height = 0;
            }

            
            AllTimeZones = new ObservableCollection<string>();

            Dropdown.ItemsSource = AllTimeZones;

            LoadTimeZones();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            App.StatusBarService.SetDefaultStatusBarColor();

            _buttonActive = false;
        }

        /// <summary>
        /// Runs fire-and-forget from the constructor, so errors from the service call are caught
        /// here rather than thrown to a caller.
        /// </summary>
        private async void LoadTimeZones()
        {
            LoadingSpinner.IsVisible = true;

            AllTimeZones.Clear();

            int estIndex = -1;

            // A failed load leaves the list empty, so the spinner still hides below.
            var timezones = new List<string>();
            try
            {
                timezones = await _appService.RegistrationService.TimeZones();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- Step7TimeZone -- " + ex.Message);
            }

            for (int i = 0; i < timezones.Count; i++)
            {
                AllTimeZones.Add(timezones[i]);

                // Later matches overwrite earlier ones, so the last one wins: for ["Pacific Time",
                // "Eastern Time (US)", "Eastern Time (Canada)"], estIndex ends at 2.
                if ((timezones[i].ToLower() == "eastern standard time") || timezones[i].ToLower().Contains("eastern time"))
                {
                    estIndex = i;
                }
            }

            // With no match estIndex stays -1 and nothing is preselected, so ValidateForm asks the
            // user to choose.
            if (estIndex >= 0 && estIndex < AllTimeZones.Count)
            {
                Dropdown.SelectedIndex = estIndex;
            }

            LoadingSpinner.IsVisible = false;
        }

        protected override bool OnBackButtonPressed()
        {
            if (_appService.RegistrationService.RegistrationUserIsUtility())
            {
                Handle_CloseTapped();

                // Returning true consumes the back press, so the page stays unless the user
                // confirms in the alert.
                return true;
            }
            else
            {
                return base.OnBackButtonPressed();
            }
        }

        public async void Handle_CloseTapped(object sender = null, EventArgs e = null)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                if (await DisplayAlert("Are you sure?", "You will need to start over if you leave this page.", "Confirm", "Cancel"))
                {
                    // Confirming discards the registration flow by popping to the root page.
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

                int selected = Dropdown.SelectedIndex;

                var validated = await ValidateForm(selected);

                if (validated)
                {
                    var timeError = _appService.RegistrationService.AddTimeZone(AllTimeZones[selected]);

                    if (!timeError.IsError)
                    {
                        await Navigation.PushAsync(new Step8Password(_appService));
                    }
                    else
                    {
                        await DisplayAlert("Error", timeError.Message, "OK");

                        _buttonActive = false;
                    }
                }
                else
                {
                    _buttonActive = false;
                }
            }
        }

        async System.Threading.Tasks.Task<bool> ValidateForm(int selected)
        {
            // SelectedIndex is -1 when nothing is chosen, which this bounds check rejects before
            // AllTimeZones is indexed.
            if (selected < 0 || selected >= AllTimeZones.Count)
            {
                await DisplayAlert("Please select a time zone.", "", "OK");

                return false;
            }

            return true;
        }
    }
}
