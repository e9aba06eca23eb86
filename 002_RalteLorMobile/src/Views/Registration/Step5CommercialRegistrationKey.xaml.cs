/*
 * Collects a registration key typed across five entry boxes, checks that each trimmed part is
 * exactly five characters, joins the parts upper-cased with hyphens, and sends the key to the
 * registration service before pushing the next step. A single _buttonActive flag is shared by the
 * submit and close handlers, so taps made while an alert, the request or navigation is still
 * pending are ignored. Every path that stays on this page resets the flag, and OnAppearing clears
 * it when the page is shown again. The hardware back button goes through the same confirm dialog
 * as the close handler.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;


namespace RalteLor.Mobile.Views.Registration
{

    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Step5CommercialRegistrationKey : ContentPage
    {
        /// <summary>
        /// Re-entrancy guard. It is set before the first await, so a second tap during an awaited
        /// alert or request does nothing.
        /// </summary>
        bool _buttonActive; 
        IAppService _appService;

        public Step5CommercialRegistrationKey(IAppService apps)
        {
            InitializeComponent();
            NavTitle.Text = this.Title;
            NavigationPage.SetHasNavigationBar(this, false);

            _appService = apps;

            // Return moves focus forward from Entry1 through Entry5. Entry5 has no return command,
            // so pressing Return there does not submit.
            Entry1.ReturnCommand = new Xamarin.Forms.Command((obj) =>
            {
                Entry2.Focus();
            });
            Entry2.ReturnCommand = new Xamarin.Forms.Command((obj) =>
            {
                Entry3.Focus();
            });
            Entry3.ReturnCommand = new Xamarin.Forms.Command((obj) =>
            {
                Entry4.Focus();
            });
            Entry4.ReturnCommand = new Xamarin.Forms.Command((obj) =>
            {
                Entry5.Focus();
            });
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.StatusBarService.SetDefaultStatusBarColor();

            // The flag stays true after a successful push. Without this reset, returning to this
            // page would leave both buttons unresponsive.
            _buttonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            Handle_CloseTapped();
            // Returning true stops the default back navigation, so the confirm dialog decides
            // whether the page is left.
            return true;
        }

        /// <summary>
        /// The parameters have defaults so OnBackButtonPressed can call this handler with no
        /// arguments.
        /// </summary>
        public async void Handle_CloseTapped(object sender = null, EventArgs e = null)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                var close = await DisplayAlert("Are you sure?", "You will need to start over if you leave this page.", "Confirm", "Cancel");
                if (close == true)
                {
                    await Navigation.PopToRootAsync();
                }
                else
                {
                    // Only Cancel re-enables the buttons. On Confirm the flag stays set while the
                    // stack is popped to its root.
                    _buttonActive = false;
                }                
            }
        }

        public async void SubmitClicked(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                // A null Text becomes an empty string, so validation and ToUpper never receive
                // null.
                string entry1 = "";
                if (Entry1.Text != null)
                {
                    entry1 = Entry1.Text.Trim();
                }

                string entry2 = "";
                if (Entry2.Text != null)
                {
                    entry2 = Entry2.Text.Trim();
                }
                    
                string entry3 = "";
                if (Entry3.Text != null)
                {
                    entry3 = Entry3.Text.Trim();
                }
                    
                string entry4 = "";
                if (Entry4.Text != null)
                {
                    entry4 = Entry4.Text.Trim();
                }
                    
                string entry5 = "";
                if (Entry5.Text != null)
                {
                    entry5 = Entry5.Text.Trim();
                }


                bool valid = await ValidateForm(entry1, entry2, entry3, entry4, entry5);

                // The key is only used when validation passes. For example, "ab12c" in every box
                // gives "AB12C-AB12C-AB12C-AB12C-AB12C".
                string fullRegKey = entry1.ToUpper() + "-" + entry2.ToUpper() + "-" + entry3.ToUpper() + "-" + entry4.ToUpper() + "-" + entry5.ToUpper();

                if (valid)
                {
                    if (await SendRegKey(fullRegKey))
                    {
                        await Navigation.PushAsync(new Step6CommercialAccountDetails(_appService));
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
        }

        async Task<bool> ValidateForm(string entry1, string entry2, string entry3, string entry4, string entry5)
        {

            // Lengths are checked after trimming, so " ab12c " passes. Any part that is empty or
            // not exactly five characters long gives a single alert. The characters themselves are
            // not checked.
            if (string.IsNullOrEmpty(entry1) || string.IsNullOrEmpty(entry2) || string.IsNullOrEmpty(entry3) || string.IsNullOrEmpty(entry4) || string.IsNullOrEmpty(entry5) || entry1.Length != 5 || entry2.Length != 5 || entry3.Length != 5 || entry4.Length != 5 || entry5.Length != 5)
            {
                await DisplayAlert("", "Please enter your 25 digit registration key.", "OK");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false after showing an alert when the call throws or reports an error. Otherwise
        /// it returns true.
        /// </summary>
        async Task<bool> SendRegKey(string regkey)
        {
            LoadingSpinner.IsVisible = true;

            API.Models.Common.Errors.APIError response = null;
            bool checkFailed = false;
            try
            {
                response = await _appService.RegistrationService.CheckRegistrationKey(regkey);
            }
            catch (Exception e)
            {
                checkFailed = true;
                Console.WriteLine("Error -- Step5CommercialRegistrationKey -- " + e.Message);
            }
            // The spinner is hidden before any alert is shown, whether or not the call threw.
            LoadingSpinner.IsVisible = false;

            if (checkFailed)
            {
                await DisplayAlert("Error", "We couldn't verify your registration key. Please try again.", "OK");
                return false;
            }

            // A null response is treated as success.
            if (response != null && response.IsError == true)
            {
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
