/*
 * Shows a schedule's pet-mode pet and user temperatures, fetched by id from the schedule service,
 * and opens a temperature dial page for either value when it is tapped. A flag lets each tap push
 * at most one dial page until this page appears again. UpdateView can be called again to reload,
 * and it can optionally refresh the root page of the navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Common;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PetModeSettings : ContentPage
    {
        const string _degreeSymbol = "°";
        private IAppService _appService;
        private int _scheduleId;
        private ScheduleViewModel _schedule;
        /// <summary>
        /// Set when a dial page is pushed and cleared in OnAppearing, so repeated taps push only
        /// one page.
        /// </summary>
        private bool _changeViewButtonActive;

        public PetModeSettings(IAppService apps, int scheduleId)
        {
            InitializeComponent();
            Title = "Pet Mode";
            _appService = apps;
            _scheduleId = scheduleId;
            // The constructor cannot await, so the labels fill in when this async void fetch
            // completes.
            UpdateView();
        }

        public async void UpdateView(bool updateRoot = false)
        {
            LoadingSpinner.IsVisible = true;
            _schedule = await _appService.ScheduleService.GetScheduleById(_scheduleId);
            // If the schedule or its PetMode is null, the title and labels keep their old values,
            // but the spinner is still hidden.
            if (_schedule?.PetMode != null)
            {
                Title = $"{ScheduleFormatConverters.GetPossessiveName(_schedule.Name)} Pet Mode";
                // For example, a PetSetTemperature of 72 displays "72°".
                PetTemperature.Text = $"{_schedule.PetMode.PetSetTemperature}{_degreeSymbol}";
                UserTemperature.Text = $"{_schedule.PetMode.UserSetTemperature}{_degreeSymbol}";
            }
            LoadingSpinner.IsVisible = false;
            // The root page is cast to HomeTabsInterface so that its OnTabAppearing runs.
            if (updateRoot) { ((HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing(); }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _changeViewButtonActive = false;
        }

        private async void Handle_PetTempTapped(object sender, EventArgs e)
        {
            if (!_changeViewButtonActive)
            {
                _changeViewButtonActive = true;
                await Navigation.PushAsync(new Devices.TemperatureDial(_appService, _schedule,
                                            Devices.TemperatureDial.PageType.PetModePetTemp));
            }
        }

        private async void Handle_UserTempTapped(object sender, EventArgs e)
        {
            if (!_changeViewButtonActive)
            {
                _changeViewButtonActive = true;
                // This matches the pet handler, but the page type tells the dial to edit the
                // user-set value.
                await Navigation.PushAsync(new Devices.TemperatureDial(_appService, _schedule,
                                            Devices.TemperatureDial.PageType.PetModeUserSet));
            }
        }
    }
}
