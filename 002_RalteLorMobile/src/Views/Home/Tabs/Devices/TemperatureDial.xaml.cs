/*
 * Shows a gauge dial for editing one temperature: a device thermostat's target, or a schedule's
 * pet-mode pet or user temperature, as chosen by PageType. The constructor hands the item to
 * LoadPage, which reads user preferences to rescale the dial for Celsius, casts the item by page
 * type and seeds the dial from it. Plus and minus taps step the dial by one degree. Submit rounds
 * the dial value, checks the pet-mode ordering, and saves through SaveSetTemp or SavePetMode. It
 * then refreshes the page underneath or the root tab and pops back, while _submitButtonActive
 * keeps a second tap from starting another save.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfGauge.XForms;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home.Tabs.Schedules;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;
using ScheduleViewModel = RalteLor.API.Models.MyModlet.ViewModels.ScheduleViewModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TemperatureDial : ContentPage
	{
		/// <summary>
		/// Appended to the limit shown in the pet-mode validation alerts.
		/// </summary>
		string _degreeSymbol = "°";
		IAppService _appService;
		DeviceViewModel _device;
		ScheduleViewModel _schedule;
		PageType _pageType;
		/// <summary>
		/// Set on the first submit tap and cleared after a failed save or a validation alert; it
		/// stays set after a success because the page pops, and OnAppearing clears it again.
		/// </summary>
		bool _submitButtonActive;

		#region -- Enums --

		/// <summary>
		/// Decides which field is edited and which type itemToEdit must be cast to.
		/// </summary>
		public enum PageType
		{
			DeviceSetTemp,
			PetModePetTemp,
			PetModeUserSet
		}

		#endregion

		#region -- Constructor --

		public TemperatureDial (IAppService apps, object itemToEdit, PageType pageType)
		{
			InitializeComponent ();
			_appService = apps;
			_pageType = pageType;
			// LoadPage is async void, so the constructor returns before the item is loaded and
			// _device or _schedule may still be null.
			LoadPage (itemToEdit);
		}

		async void LoadPage (object itemToEdit)
		{
			var userPrefs = await _appService.UserService.MobilePreferences ();
			// Any unit string containing "c" in any case, such as "Celsius", switches the dial to
			// 16–30; any other value keeps the ranges set in XAML.
			if (userPrefs?.TemperatureUnitType != null && userPrefs.TemperatureUnitType.ToLower ().Contains ("c")) {
				var startDegrees = 16;
				var endDegrees = 30;
				Scale.StartValue = startDegrees;
				Scale.EndValue = endDegrees;
				SilverRangeBackground.RangeStart = startDegrees;
				SilverRangeBackground.Value = endDegrees;
				DialValueRange.RangeStart = startDegrees;
			}
			switch (_pageType) {
			case PageType.DeviceSetTemp:
				// The casts throw if itemToEdit does not match the page type it was passed with.
				_device = (DeviceViewModel)itemToEdit;
				Title = _device.Name;
				NameLabel.Text = "Thermostat Temperature";
				DialToggleButton.Value = Convert.ToDouble (_device.smartACVM.Thermostat.TargetTemperature.Value);
				break;
			case PageType.PetModePetTemp:
				_schedule = (ScheduleViewModel)itemToEdit;
				Title = _schedule.Name;
				NameLabel.Text = "Pet Temperature";
				DialToggleButton.Value = Convert.ToDouble (_schedule.PetMode.PetSetTemperature);
				break;
			case PageType.PetModeUserSet:
				_schedule = (ScheduleViewModel)itemToEdit;
				Title = _schedule.Name;
				NameLabel.Text = "User Temperature";
				DialToggleButton.Value = Convert.ToDouble (_schedule.PetMode.UserSetTemperature);
				break;
			}
			LoadingSpinner.IsVisible = false;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			_submitButtonActive = false;
		}

		#endregion

		#region -- Corner Button Events --

		public void Handle_PlusTapped (object sender, EventArgs e)
		{
			DialToggleButton.Value++;
		}

		public void Handle_MinusTapped (object sender, EventArgs e)
		{
			DialToggleButton.Value--;
		}

		#endregion

		#region -- Submit Events --

		public async void Handle_ButtonTapped (object sender, EventArgs e)
		{
			// Ignores taps until LoadPage has filled in the item being edited.
			if (_device == null && _schedule == null)
				return;
			if (!_submitButtonActive) {
				_submitButtonActive = true;

				bool updateSuccess = false;
				// Separates validation failures, which already showed their own alert, from save
				// failures, so only one alert appears.
				bool displayedAlert = false;

				switch (_pageType) {
				case PageType.DeviceSetTemp:
					// Math.Round uses banker's rounding: 22.6 becomes 23, but 22.5 becomes 22.
					_device.smartACVM.Thermostat.TargetTemperature = (short)Math.Round (DialToggleButton.Value);
					updateSuccess = await SaveSetTemp ();
					break;
				case PageType.PetModePetTemp:
					var petTemp = (int)Math.Round (DialToggleButton.Value);
					// The check is strict: a pet temperature of 25 against a user temperature of
					// 25 is rejected.
					if (petTemp > _schedule.PetMode.UserSetTemperature) {
						_schedule.PetMode.PetSetTemperature = petTemp;
						updateSuccess = await SavePetMode ();
					} else {
						await DisplayAlert ("The Pet Temperature must be greater than the User Set Temperature (" + _schedule.PetMode.UserSetTemperature.ToString () + _degreeSymbol + ")", "", "OK");
						updateSuccess = false;
						displayedAlert = true;
					}
					break;
				case PageType.PetModeUserSet:
					var userTemp = (int)Math.Round (DialToggleButton.Value);
					if (userTemp < _schedule.PetMode.PetSetTemperature) {
						_schedule.PetMode.UserSetTemperature = userTemp;
						updateSuccess = await SavePetMode ();
					} else {
						await DisplayAlert ("The User Set Temperature must be less than the Pet Temperature (" + _schedule.PetMode.PetSetTemperature.ToString () + _degreeSymbol + ")", "", "OK");
						updateSuccess = false;
						displayedAlert = true;
					}
					break;
				}

				if (updateSuccess) {
					await DisplayAlert ("Saved!", "", "OK");
					switch (_pageType) {
					case PageType.DeviceSetTemp:
						// Refresh Device View
						((HomeTabsInterface)Navigation.NavigationStack [0]).OnTabAppearing ();
						await Navigation.PopToRootAsync ();
						break;
					case PageType.PetModePetTemp:
					case PageType.PetModeUserSet:
						// Refresh Schedule View
						Page petModeSettingsPage = null;
						try { 
							// Takes the page just below this one; with a single page on the stack
							// the index is -1, which throws and leaves the variable null.
							petModeSettingsPage = Navigation.NavigationStack [Navigation.NavigationStack.Count - 2];
						} catch (Exception ex) {
							Console.WriteLine ("Error -- TemperatureDial -- " + ex.Message);
						}
						if (petModeSettingsPage != null) {
							var petModeSettings = petModeSettingsPage as PetModeSettings;
							if (petModeSettings != null) {
								petModeSettings.UpdateView (true);
								await Navigation.PopAsync ();
								return;
							}
						}
						// FAIL SAFE
						((HomeTabsInterface)Navigation.NavigationStack [0]).OnTabAppearing ();
						await Navigation.PopToRootAsync ();
						break;
					}
				} else if(!displayedAlert) {
					// Clearing the flag lets the user retry the save.
					await DisplayAlert ("Error", "Changes not saved!", "OK");
					_submitButtonActive = false;
				} else {
					_submitButtonActive = false;
				}
			}
		}

		public async Task<bool> SaveSetTemp ()
		{
			LoadingSpinner.IsVisible = true;
			RalteLor.API.Models.Common.Errors.APIError response = null;

			try {
				// The device id, the target temperature and the modlet id go to the API; an
				// exception is logged and ends up as a false result.
				response = await _appService.DeviceService.UpdateSmartACSettings (_device.deviceVM.DeviceId, (short)_device.smartACVM.Thermostat.TargetTemperature, _device.smartACVM.Modlet.ModletId);
			} catch (Exception e) {
				Console.WriteLine ("Error -- TemperatureDial -- " + e.Message);
			}

			LoadingSpinner.IsVisible = false;

			// A null response means the call threw or returned nothing, and both count as failure.
			if (response == null || response.IsError) {
				return false;
			} else {
				return true;
			}
		}

		public async Task<bool> SavePetMode ()
		{
			LoadingSpinner.IsVisible = true;
			RalteLor.API.Models.Common.Errors.APIError response = null;

			try {
				// The whole PetMode object goes to the API, and the caller has already changed it,
				// so the local model keeps the new value even when the save fails.
				response = await _appService.ScheduleService.UpdatePetMode (_schedule.ScheduleId, _schedule.PetMode);
			} catch (Exception e) {
				Console.WriteLine ("Error -- TemperatureDial -- " + e.Message);
			}

			LoadingSpinner.IsVisible = false;

			if (response == null || response.IsError) {
				return false;
			} else {
				return true;
			}
		}
		#endregion
	}
}
