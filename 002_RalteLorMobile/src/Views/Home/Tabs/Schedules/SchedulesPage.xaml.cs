/*
 * Shows the user's schedules in a list that is reloaded from the schedule service each time the
 * tab appears, and also on pull-to-refresh. Each API schedule is wrapped in a ScheduleViewModel
 * that also gets a reference to this page. The add toolbar item opens ChooseTemplate and tapping a
 * row opens ScheduleSettings. A flag blocks repeated navigation pushes until this page appears
 * again. The two public save methods send state changes through the service and alert the user if
 * the save fails.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Views.Home.Tabs.Schedules;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using System.Collections.ObjectModel;
using RalteLor.API.Models.Common.Errors;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{
    /// <summary>
    /// The page class for the main Schedules page. shows a list of existing
    /// schedules the user had created
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SchedulesPage : ViewHelpers.HomeTabsInterface
    {
        public ObservableCollection<ScheduleViewModel> Items { get; set; }

        /// <summary>
        /// True only during a pull-to-refresh reload, so the list view's own refresh indicator is
        /// used instead of the loading spinner. OnTabAppearing clears it when it finishes.
        /// </summary>
        bool _isDragDownRefresh = false;

        /// <summary>
        /// Set when a navigation push starts so that repeated taps cannot push extra pages.
        /// OnAppearing clears it when the user returns to this page.
        /// </summary>
        bool _addButtonActive = false;
        bool _itemTappedActive = false;

        public SchedulesPage()
        {
            InitializeComponent();
            ToolbarItems.Add(new ToolbarItem("add", "icon_add_white", Handle_AddTapped));

            Items = new ObservableCollection<ScheduleViewModel>();
            // The collection is bound only once. Later reloads clear and refill this same
            // instance, and the list view follows those changes.
            MyListView.ItemsSource = Items;
            MyListView.RefreshCommand = new Command(() =>
            {
                _isDragDownRefresh = true;
                // Marks the service's schedules as needing an update, then reuses the normal
                // tab-appearing load.
                AppService.ScheduleService.SchedulesNeedUpdating = true;
                OnTabAppearing();
            });
        }

        // Update the user schedule list and event display
        public override async void OnTabAppearing()
        {
            base.OnTabAppearing();

            if (!_isDragDownRefresh)
                LoadingSpinner.IsVisible = true;

            // Retrieve all the user schedules from the schedule service
            List<API.Models.MyModlet.ViewModels.ScheduleViewModel> list = await AppService.ScheduleService.UserSchedules();

            // A null list is treated as a failed load. The current items stay as they were and an
            // alert is shown. An empty list clears the items instead.
            if (list != null)
            {
                Items.Clear();
                
                foreach (API.Models.MyModlet.ViewModels.ScheduleViewModel vm in list)
                {
                    ScheduleViewModel item = new ScheduleViewModel(vm, this);
                    Items.Add(item);
                }
            }
            else
            {
                await DisplayAlert("Error", "Unable to load schedules", "OK");
            }

            // Zero items shows the empty-state label. This includes a failed first load, where
            // nothing was ever added.
            if (Items.Count < 1)
                NoSchedulesLabel.IsVisible = true;
            else
                NoSchedulesLabel.IsVisible = false;

            LoadingSpinner.IsVisible = false;
            // Reached on both the success path and the failure path, so the pull-to-refresh
            // indicator always stops.
            MyListView.IsRefreshing = false;

            _isDragDownRefresh = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            _addButtonActive = false;
            _itemTappedActive = false;
        }

        /// <summary>
        /// Called by the add toolbar item.
        /// </summary>
        public async void Handle_AddTapped()
        {
            if (!_addButtonActive)
            {
                _addButtonActive = true;
                await Navigation.PushAsync(new ChooseTemplate(AppService));
            }
        }

        // Loads the selected schedule settings page
        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!_addButtonActive)
            {
                _addButtonActive = true;

                if (e.Item != null)
                {
                    ScheduleViewModel item = e.Item as ScheduleViewModel;
                    if (item != null)
                    {
                        await Navigation.PushAsync(new ScheduleSettings(AppService, item));
                    }
                    else
                    {
                        await DisplayAlert("Error", "Unable to find schedule", "OK");
                    }
                }

                _itemTappedActive = false;
            }

            ((ListView)sender).SelectedItem = null;
        }

        // Update Schedule State
        public async void SaveScheduleState(int scheduleId, bool isOn)
        {
            LoadingSpinner.IsVisible = true;

            // Stays null if the service call throws. That case is reported as unsaved, the same as
            // a returned error.
            API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await AppService.ScheduleService.UpdateScheduleState(scheduleId, isOn);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- SchedulesPage -- " + e.Message);
            }

            LoadingSpinner.IsVisible = false;

            // Null from an exception, or from the service itself, gets the same alert as IsError.
            if (response == null || response.IsError)
            {
                await DisplayAlert("Error", "Changes not saved!", "OK");
            }
        }

        // Update Pet Mode State
        public async void SavePetModeState(int scheduleId, API.Models.MyModlet.ViewModels.PetModeViewModel petModeState)
        {
            // Uses the same pattern as SaveScheduleState: the spinner is shown during the call,
            // exceptions are only logged, and a null or error response triggers the alert.
            LoadingSpinner.IsVisible = true;

            API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await AppService.ScheduleService.UpdatePetMode(scheduleId, petModeState);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- SchedulesPage -- " + e.Message);
            }

            LoadingSpinner.IsVisible = false;

            if (response == null || response.IsError)
            {
                await DisplayAlert("Error", "Changes not saved!", "OK");
            }
        }

    }
}
