/*
 * Shows a menu of actions for one schedule and sends each tapped row either to a follow-up page
 * or, for deletion, through a confirm, delete and return-home flow. The constructor builds the
 * rows, adds the pet-mode row only when the schedule asks for it, and binds them to the list view.
 * Taps are matched on each row's Title text, so the title constants serve as both labels and
 * switch keys. A flag that is set on tap and cleared afterwards stops overlapping taps from
 * opening several pages.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Models.MobileViewModels;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScheduleSettings : ContentPage
	{

        #region strings
        /// <summary>
        /// Each title is shown on screen and is also a case label in Handle_ItemTapped, so editing
        /// the text here changes both together.
        /// </summary>
        private const string _editScheduleTimes = "EDIT SCHEDULE TIMES";
        private const string _scheduleSettings = "SCHEDULE SETTINGS";
        private const string _changeScheduledDevices = "CHANGE SCHEDULED DEVICES";
        private const string _petModeSettings = "PET MODE SETTINGS";
        private const string _deleteSchedule = "DELETE SCHEDULE";


        #endregion
          
        private IAppService _appService;
        public ObservableCollection<SettingsListViewModel> Items { get; set; }
        ScheduleViewModel _schedule;


        public ScheduleSettings (IAppService apps, ScheduleViewModel schedule)
		{
			InitializeComponent ();

            _appService = apps;

            _schedule = schedule;
            this.Title = schedule.Name;

            Items = new ObservableCollection<SettingsListViewModel> {
                new SettingsListViewModel
                {
                    Title = _editScheduleTimes,
                    IconSrc = "icon_schedule_edit"
                },
                new SettingsListViewModel
                {
                    Title = _scheduleSettings,
                    IconSrc = "icon_edit"
                },
                new SettingsListViewModel
                {
                    Title = _changeScheduledDevices,
                    IconSrc = "icon_rename_device"
                }
            };

            // The pet-mode row is added before the delete row, so delete stays last whether or not
            // it appears.
            if (schedule.ShowPetModeSwitch)
            {
                Items.Add(new SettingsListViewModel
                {
                    Title = _petModeSettings,
                    IconSrc = "icon_pet"
                }
                );
            }

            Items.Add(new SettingsListViewModel
            {
                Title = _deleteSchedule,
                IconSrc = "icon_delete"
            });

            MyListView.ItemsSource = Items;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing the flag when the page shows again covers a handler that left it set, for
            // example one that threw while a pushed page was open.
            _itemTappedActive = false;
        }

        bool _itemTappedActive = false;
        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            // A tap that arrives while an earlier one is still awaiting is ignored, but its row is
            // still deselected at the end.
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;

                if(e.Item != null)
                {
                    var item = e.Item as SettingsListViewModel;
                    if(item != null)
                    {
                        switch (item.Title)
                        {
                            case _editScheduleTimes:

                                // The spinner stays visible only while the push of the edit page
                                // is awaited.
                                LoadingSpinner.IsVisible = true;
                                await Navigation.PushAsync(new EditSchedule(_appService, _schedule, true));
                                LoadingSpinner.IsVisible = false;

                                break;
                            case _scheduleSettings:

                                await Navigation.PushAsync(new EditScheduleSettings(_appService, _schedule,true));
                                break;
                            case _changeScheduledDevices:

                                await Navigation.PushAsync(new ChooseDevices(_appService, _schedule, true));
                                break;

                            case _petModeSettings:

                                await Navigation.PushAsync(new PetModeSettings(_appService, _schedule.ScheduleId));
                                break;

                            case _deleteSchedule:

                                // DisplayAlert returns true only when the user picks Confirm, so
                                // Cancel skips the delete.
                                var deleteDevice = await DisplayAlert("Are you sure you would like to delete this schedule?", "", "Confirm", "Cancel");
                                if (deleteDevice)
                                {
                                    var deleted = await DeleteSchedule();
                                    if (deleted)
                                    {
                                        await DisplayAlert("Saved!", "", "OK");
                                        // After a successful delete, devices are flagged as stale
                                        // and the first page in the stack is told to refresh. That
                                        // page must implement HomeTabsInterface, or the cast
                                        // throws. The app then pops back to it.
                                        _appService.DeviceService.DevicesNeedUpdating = true;
                                        ((HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing();
                                        await Navigation.PopToRootAsync();
                                    }
                                    else
                                    {
                                        await DisplayAlert("Error", "Changes not saved!", "OK");
                                    }
                                }

                                break;
                        }
                    }
                    else
                    {
                        // This branch runs when the tapped item is not a SettingsListViewModel.
                        await DisplayAlert("Error", "Unable to find schedule", "OK");
                    }
                }
                _itemTappedActive = false;
            }

            ((ListView)sender).SelectedItem = null;
        }


        /// <summary>
        /// Returns true only when the service returns a response whose IsError is false. A thrown
        /// exception is logged and counts as failure. The spinner is hidden in both cases before
        /// the result is checked.
        /// </summary>
        private async Task<bool> DeleteSchedule()
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;
            try
            {
                response = await _appService.ScheduleService.DeleteScheduleById(_schedule.ScheduleId);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Error -- DeviceSettings -- " + e.Message);
            }
            LoadingSpinner.IsVisible = false;
            // response stays null if the call threw, so a failed call and a missing response both
            // give false.
            if (response == null)
                return false;
            return !response.IsError;
        }

    }
}
