/*
 * Lets the user set a schedule's name and start and end dates, either to edit an existing schedule
 * or as the first step of creating one. The constructor fills the fields from the given
 * ScheduleViewModel. SubmitClicked validates the input and writes the name and UTC dates back into
 * that same view model. It then either saves the schedule through the app service or hands the
 * view model on to ChooseDevices.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalteLor.Mobile.Models;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Models.MobileViewModels;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using RalteLor.Mobile.ViewHelpers;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditScheduleSettings : ContentPage
    {
        IAppService _appService;
        ScheduleViewModel _schedule;
        bool _isEditMode;

        /// <summary>
        /// True while a submit is in progress; further taps on the save button are ignored until
        /// this is cleared.
        /// </summary>
        bool _submitButtonActive = false;

        public EditScheduleSettings(IAppService apps, ScheduleViewModel s, bool isEditMode)
        {
            InitializeComponent();

            if (isEditMode)
            {
                Title = "Edit " + s.Name;
                SaveButton.Text = "SAVE";
            }
            else
            {
                Title = "Create A Schedule";
                SaveButton.Text = "NEXT";
            }

            _appService = apps;
            _schedule = s;
            _isEditMode = isEditMode;

            // A start already in the past stays selectable, so the minimums follow it; otherwise
            // neither picker allows dates before today. For example, a start three days ago allows
            // an end as early as two days ago.
            if (s.StartDateUTC < DateTime.Today)
            {
                StartDate.MinimumDate = s.StartDateUTC;
                EndDate.MinimumDate = s.StartDateUTC.AddDays(1);
            }
            else
            {
                StartDate.MinimumDate = DateTime.Today;
                EndDate.MinimumDate = DateTime.Today.AddDays(1);
            }

            ScheduleName.Text = s.Name;
            // The stored dates are UTC and are shown in local time; SubmitClicked converts them
            // back.
            StartDate.Date = s.StartDateUTC.ToLocalTime();
            EndDate.Date = s.EndDateUTC.ToLocalTime();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-arms the button, including on return from ChooseDevices, since the create path
            // leaves the flag set.
            _submitButtonActive = false;
        }


        async void SubmitClicked(object sender, EventArgs e)
        {
            if (!_submitButtonActive)
            {
                _submitButtonActive = true;
                string scheduleName = ScheduleName.Text;

                // Ensure user has entered a schedule name
                if (scheduleName == null || scheduleName.Trim().Length == 0)
                {
                    await DisplayAlert("", "Please enter a name for your schedule.", "OK");
                    _submitButtonActive = false;
                    return;
                }

                // Check that start date comes before end date
                if (StartDate.Date > EndDate.Date)
                {
                    await DisplayAlert("", "The start date must be before the end date.", "OK");
                    _submitButtonActive = false;
                    return;
                }

                _schedule.Name = scheduleName;
                _schedule.StartDateUTC = StartDate.Date.ToUniversalTime();
                _schedule.EndDateUTC = EndDate.Date.ToUniversalTime();

                // If the user is editting settings, submit immediately
                if (_isEditMode)
                {
                    var success = await UpdateSchedule();
                    if (success)
                    {
                        await DisplayAlert("Saved!", "", "OK");
                        // The root page of the navigation stack is cast to HomeTabsInterface and
                        // told to refresh before the app pops back to it.
                        var tabedPage = (HomeTabsInterface)Navigation.NavigationStack[0];
                        tabedPage.OnTabAppearing();
                        await Navigation.PopToRootAsync();
                    }
                    else
                    {
                        await DisplayAlert("Error", "Changes not saved!", "OK");
                        _submitButtonActive = false;
                    }
                }
                else
                {
                    await Navigation.PushAsync(new ChooseDevices(_appService, _schedule, _isEditMode));
                }
            }
        }

        async Task<bool> UpdateSchedule()
        {
            LoadingSpinner.IsVisible = true;

            RalteLor.API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await _appService.ScheduleService.UpdateSchedule(_schedule);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- EditDeviceSettings -- " + e.Message);
            }

            LoadingSpinner.IsVisible = false;

            // An exception leaves response null, so both a thrown call and an error response
            // return false.
            return response != null && !response.IsError;
        }
    }
}
