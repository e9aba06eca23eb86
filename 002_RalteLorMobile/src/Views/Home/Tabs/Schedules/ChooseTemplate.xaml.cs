/*
 * Lets the user pick a schedule template, then opens it for editing. Tapping the header animates
 * the height of row 1 of GridLayout between 0 and 511 to show or hide the template list. The
 * DropdownIsShown setter signals a GlanceArrow change so the bound arrow icon flips. Each template
 * handler fetches the default schedules from the app service, takes the first one whose name
 * contains a keyword, and wraps it in a ScheduleViewModel. MoveToNextStep then opens EditSchedule
 * modally. The _templateActive flag blocks repeat taps until OnAppearing clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using RalteLor.API.Models.MyModlet.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChooseTemplate : ContentPage, INotifyPropertyChanged
    {
        #region PRIVATE VARIABLES

        /// <summary>
        /// Used both to fetch default schedules and to pass on to EditSchedule.
        /// </summary>
        private Services.IAppService _appService = null;

        private bool _dropdownIsShown = false;
        /// <summary>
        /// The setter raises PropertyChanged for GlanceArrow, not for this property, because only
        /// the arrow icon depends on this state.
        /// </summary>
        private bool DropdownIsShown
        {
            get
            {
                return this._dropdownIsShown;
            }

            set
            {
                this._dropdownIsShown = value;

                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("GlanceArrow"));
                }
            }
        }

        private bool _expandButtonActive = false;
        private bool _templateActive = false;

        #endregion


        #region PUBLIC PROPERTIES

        /// <summary>
        /// Returns an image resource name: "down" while the list is hidden and "up" while it is
        /// shown.
        /// </summary>
        public string GlanceArrow
        {
            get
            {
                // To assing current state of dropdown menu
                // Arrows are reversible, current arrow will represent the opposite of the dropdown menu state

                if (this._dropdownIsShown == false)
                {
                    return "icon_arrow_down_gray";
                }
                else
                {
                    return "icon_arrow_up_gray";
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        public ChooseTemplate(RalteLor.Mobile.Services.IAppService apps)
		{
			// Must run before any handler, because it creates the named elements GridLayout and
			// LoadingSpinner.
			InitializeComponent();

            this._appService = apps;
		}


        #region PAGE EVENTS

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Clearing both flags here re-enables the taps when the page shows again after the
            // EditSchedule modal closes.
            this._expandButtonActive = false;
            this._templateActive = false;
        }

        #endregion


        #region HANDLERS

        /// <summary>
        /// Toggle the visibility of the template list (above)
        /// </summary>
        public async void Handle_TemplateTapped(object sender, System.EventArgs e)
        {
            if (this._expandButtonActive == false)
            {
                this._expandButtonActive = true;

                uint animationLength = 500;
                
                double startingHeight = 0;
                // Row 1 height when fully expanded; collapsing animates back down to
                // startingHeight.
                double maxHeight = 511;

                string showMenuString = "Expand";
                string hideMenuString = "Collapse";
                

                // Collapse the dropdown menu by reversing hidden elements
                if (this.DropdownIsShown == true)
                {
                    // The expand animation is committed under hideMenuString. Aborting that name
                    // stops an expand that is still running, so two animations never write the row
                    // height at once.
                    if (this.AnimationIsRunning(hideMenuString))
                    {
                        this.AbortAnimation(hideMenuString);
                    }
                    // Animates the row height from 511 down to 0 over 500 ms at 16 ms per frame.
                    // It is committed under showMenuString so that a later expand can abort it.
                    new Animation(h =>
                    {
                        GridLayout.RowDefinitions[1].Height = h;
                    }, maxHeight, startingHeight).Commit(this, showMenuString, 16, animationLength, Easing.CubicInOut);

                    // Set right after Commit returns, so the arrow flips at the start of the
                    // animation, not at its end.
                    this.DropdownIsShown = false;
                }

                // Expand the dropdown menu by making hidden elements visible
                else
                {
                    // Mirror of the collapse branch: stops a running collapse, which was committed
                    // under showMenuString.
                    if (this.AnimationIsRunning(showMenuString))
                    {
                        this.AbortAnimation(showMenuString);
                    }
                    new Animation(h => 
                    { 
                         GridLayout.RowDefinitions[1].Height = h;
                    }, startingHeight, maxHeight).Commit(this, hideMenuString, 16, animationLength, Easing.CubicInOut);
                    
                    this.DropdownIsShown = true;
                }

                this._expandButtonActive = false;
            }

            
        }

        /// <summary>
        /// Routes the user to an edit page using the selected template settings.
        /// </summary>
        public async void Handle_LivingRoomTapped(object sender, System.EventArgs e)
        {
            if (this._templateActive == false)
            {
                // Stays true after a template is chosen, blocking further taps until OnAppearing
                // resets it when the page shows again. A failed load or a missing template clears
                // it, so the user can tap again.
                this._templateActive = true;
                this.LoadingSpinner.IsVisible = true;

                // Returns null on an exception or an empty list, after already hiding the spinner
                // and showing an alert.
                var schedules = await this.GetDefaultSchedules();
                if (schedules != null)
                {
                    // Case-insensitive substring match; if several schedules match, the first in
                    // the list wins. For example, "Living Room Weekdays" matches.
                    var model = schedules.FirstOrDefault(x => x.Name.ToLower().Contains("living room"));
                    if (model != null)
                    {
                        var viewModel = new RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel(model, null);
                        // MoveToNextStep is async void and not awaited, so the spinner below is
                        // hidden as soon as the modal push starts. _templateActive stays true.
                        MoveToNextStep(viewModel);
                        this.LoadingSpinner.IsVisible = false;
                        return;
                    }
                }

                this._templateActive = false;
                this.LoadingSpinner.IsVisible = false;
            }
        }

        public async void Handle_TravelTapped(object sender, System.EventArgs e)
        {
            if (this._templateActive == false)
            {
                this._templateActive = true;
                this.LoadingSpinner.IsVisible = true;

                var schedules = await this.GetDefaultSchedules();
                if (schedules != null)
                {
                    // Needs the whole substring "traveling", so a schedule named "Travel" would
                    // not match and the guard would be cleared.
                    var model = schedules.FirstOrDefault(x => x.Name.ToLower().Contains("traveling"));
                    if (model != null)
                    {
                        var viewModel = new RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel(model, null);
                        MoveToNextStep(viewModel);
                        this.LoadingSpinner.IsVisible = false;
                        return;
                    }
                }

                this._templateActive = false;
                this.LoadingSpinner.IsVisible = false;
            }
        }

        public async void Handle_BedroomTapped(object sender, System.EventArgs e)
        {
            if (this._templateActive == false)
            {
                this._templateActive = true;
                this.LoadingSpinner.IsVisible = true;

                var schedules = await this.GetDefaultSchedules();
                if (schedules != null)
                {
                    // Same flow as the other template handlers, keyed on "bedroom".
                    var model = schedules.FirstOrDefault(x => x.Name.ToLower().Contains("bedroom"));
                    if (model != null)
                    {
                        var viewModel = new RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel(model, null);
                        MoveToNextStep(viewModel);
                        this.LoadingSpinner.IsVisible = false;
                        return;
                    }
                }

                this._templateActive = false;
                this.LoadingSpinner.IsVisible = false;
            }
        }

        /// <summary>
        /// Routes the user to an edit page using the selected template settings.
        /// </summary>
        public async void Handle_CustomTapped(object sender, System.EventArgs e)
        {
            if (this._templateActive == false)
            {
                this._templateActive = true;
                this.LoadingSpinner.IsVisible = true;

                // The parameterless view model needs no fetch, so this path never waits on the
                // network and never clears the guard itself; only OnAppearing does.
                var viewModel = new RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel();

                MoveToNextStep(viewModel);

                this.LoadingSpinner.IsVisible = false;
            }
        }

        /// <summary>
        /// Moves to the next step once a template is selected.
        /// </summary>
        private async void MoveToNextStep(RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel template)
        {
            // DateTime.Today is the current local date at midnight. The range ends on the same
            // calendar day one year later.
            template.StartDateUTC = DateTime.Today;
            template.EndDateUTC = DateTime.Today.AddYears(1);

            // Wrapping EditSchedule in a NavigationPage gives the modal its own navigation stack.
            // _appService is handed on so the edit page can use the same services.
            await this.Navigation.PushModalAsync(new NavigationPage(new EditSchedule(_appService, template, false)));
        }

        #endregion


        #region METHODS

        /// <summary>
        /// Turns every failure into null: a thrown exception is caught and logged, and a null or
        /// empty response shows an alert. Callers only need to check for null.
        /// </summary>
        private async Task<List<ScheduleViewModel>> GetDefaultSchedules()
        {
            // Instructions: Get default schedules assigned to new user account

            List<ScheduleViewModel> response = null;

            try
            {
                response = await _appService.ScheduleService.DefaultSchedules();
            }
            catch (Exception e)
            {
                // Only the message is written to the console; the exception is not rethrown, so
                // execution falls through with response still null.
                System.Console.WriteLine("Error -- TemperatureDial -- " + e.Message);
            }
            

            if (response != null && response.Count > 0)
            {
                return response;
            }
            else
            {
                // Hidden before the alert so the spinner does not keep spinning behind the dialog.
                // Callers hide it again afterwards, which is harmless.
                LoadingSpinner.IsVisible = false;
                // Awaited so that null is returned only after the user dismisses the alert. The
                // calling handler therefore clears _templateActive only after that.
                await DisplayAlert("Error", "Unable to load default schedule data.", "OK");

                return null;
            }
        }

        #endregion
    }
}
