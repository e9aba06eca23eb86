/*
 * Lists the device types fetched from the device service, marks one as chosen, and saves that
 * choice onto the device passed in. The constructor binds Items to the list view and starts
 * loading without waiting for it. Taps swap rows between a checked ImageCell template and a plain
 * RowCell template, and _selectedIndex indexes Items and _deviceTypes in parallel. Submitting
 * copies the chosen name into the device's Type, sends the update, and on success refreshes the
 * root tab page and returns to it. Three flags block repeated taps and are cleared whenever the
 * page appears.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Font = Xamarin.Forms.Font;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.API.Models.Common.Errors;
using static RalteLor.Mobile.Common.ScheduleFormatConverters;

using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChooseDeviceType : ContentPage
	{
		IAppService _appService;
		DeviceViewModel _device;
		public ObservableCollection<SettingsListViewModel> Items { get; set; }
		List<DeviceTypeViewModel> _deviceTypes;
		/// <summary>
		/// -1 means nothing is chosen, and submitting in that state only shows a prompt.
		/// </summary>
		int _selectedIndex = -1;

		bool _addButtonActive;
		bool _itemTappedActive;
		bool _submitButtonTapped;

		public ChooseDeviceType( IAppService apps, DeviceViewModel d )
		{
			InitializeComponent();

			Title = GetPossessiveName(d.Name) + " Device Type";

			ToolbarItems.Add(new ToolbarItem("add", "icon_add_white", Handle_AddTapped));

			_appService = apps;
			_device = d;

			Items = new ObservableCollection<SettingsListViewModel>();
			MyListView.ItemsSource = Items;

			LoadDeviceTypes();
		}

		/// <summary>
		/// A non-null selection takes priority over the device's stored type. Names are compared
		/// with case and surrounding spaces ignored, and if several rows match, the last one sets
		/// _selectedIndex.
		/// </summary>
		public async void LoadDeviceTypes(string selection = null)
		{
			LoadingSpinner.IsVisible = true;
			Items.Clear();

			_deviceTypes = await _appService.DeviceService.DeviceTypes();

			for (var j = 0; j < _deviceTypes.Count; j++)
			{
				var current = new SettingsListViewModel()
				{
					Title = _deviceTypes[j].Name,
					IconSrc = "icon_check"
				};

				if (selection != null && _deviceTypes[j].Name.Trim().ToLower() == selection.Trim().ToLower())
				{
					_selectedIndex = j;
					current.RowType = SettingsListViewModel.TemplateType.ImageCell;
				}
				else if (selection == null && _device?.deviceVM?.Type != null && _deviceTypes[j].Name.Trim().ToLower() == _device.deviceVM.Type.Trim().ToLower())
				{
					_selectedIndex = j;
					current.RowType = SettingsListViewModel.TemplateType.ImageCell;
				}
				else
				{
					current.RowType = SettingsListViewModel.TemplateType.RowCell;
				}

				Items.Add(current);
			}

			LoadingSpinner.IsVisible = false;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Cleared here so the toolbar button and other controls work again after returning
			// from a pushed page such as CreateDeviceType.
			_addButtonActive = false;
			_itemTappedActive = false;
			_submitButtonTapped = false;
		}

		public async void Handle_AddTapped()
		{
			if(!_addButtonActive)
			{
				_addButtonActive = true;
				await Navigation.PushAsync( new CreateDeviceType( _appService, false ) );
			}
		}

		async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			if(!_itemTappedActive)
			{
				_itemTappedActive = true;
				if (e.Item == null)
					return;
				// Rows are replaced with new view models rather than edited, so the list redraws
				// them with the other template. For example, with row 2 chosen, tapping row 0
				// resets row 2 to RowCell, sets row 0 to ImageCell, and sets _selectedIndex to 0.
				if(_selectedIndex != e.ItemIndex)
				{
					if (_selectedIndex >= 0)
						Items[_selectedIndex] = new SettingsListViewModel()
						{
							RowType = SettingsListViewModel.TemplateType.RowCell,
							Title = _deviceTypes[_selectedIndex].Name,
							IconSrc = "icon_check"
						};
					Items[e.ItemIndex] = new SettingsListViewModel()
					{
						RowType = SettingsListViewModel.TemplateType.ImageCell,
						Title = _deviceTypes[e.ItemIndex].Name,
						IconSrc = "icon_check"
					};
					_selectedIndex = e.ItemIndex;
				}

				_itemTappedActive = false;
			}
			((ListView)sender).SelectedItem = null;
		}

		public async void Handle_ButtonTapped(object sender, EventArgs e)
		{
			if (!_submitButtonTapped)
			{
				_submitButtonTapped = true;

				if (_selectedIndex != -1)
				{
					_device.deviceVM.Type = _deviceTypes[_selectedIndex].Name;

					if (await UpdateDeviceType())
					{
						// Refreshes the first page in the stack, which must implement
						// HomeTabsInterface, before popping back to it.
						await DisplayAlert("Saved!", "", "OK");
						((HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing();
						await Navigation.PopToRootAsync();
					}
					else
					{
						await DisplayAlert("Error", "Changes not saved!", "OK");
						// Clearing the flag lets the user retry after a failed save.
						_submitButtonTapped = false;
					}
				}
				else
				{
					await DisplayAlert("", "Please select a device type.", "OK");
					_submitButtonTapped = false;
				}
			}
		}

		async Task<bool> UpdateDeviceType()
		{
			LoadingSpinner.IsVisible = true;
			APIError updateResponse = null;

			try
			{
				updateResponse = await _appService.DeviceService.UpdateDevice(_device.deviceVM);
			}
			catch (Exception e) { System.Console.WriteLine("Error -- DeviceSettings -- " + e.Message); }

			LoadingSpinner.IsVisible = false;

			// An exception leaves the response null, so only a returned response without an error
			// counts as success.
			return updateResponse != null && !updateResponse.IsError;
		}
	}
}
