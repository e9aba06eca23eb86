/*
 * Runs the settings screen: it loads the user's temperature unit and electricity price from the
 * user service, and it saves changes back through the same service. The chosen unit is not stored
 * in a field. It is held only by which of the Celsius and Fahrenheit labels has the selected
 * color. Tapping the unit flips the colors, saves, and flips them back if the save fails. The
 * price edit row opens and closes by animating a grid row's height, and submitting a price saves
 * it and reloads the page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalteLor.API.Models.MyModlet.User.Responses;
using RalteLor.Mobile.Services;

namespace RalteLor.Mobile.Views.Home.SideNav
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsPage : ContentPage
	{
        /// <summary>
        /// Unit codes sent by SaveTempUnit; ToggleTempUnitView picks one from the current label
        /// colors.
        /// </summary>
        const string _degF = "F";
        const string _degC = "C";

        /// <summary>
        /// Flipped on every price tap and used to choose whether the edit row grows or shrinks.
        /// </summary>
        private bool _elecCostEditShown;

        private IAppService _appService;
        private Color _selectedColor;
        private Color _unselectedColor;

		public SettingsPage(IAppService apps)
		{
			// The selected color also records the active unit, because ToggleTempUnitView compares
			// label colors against it.
			_selectedColor = (Color)Application.Current.Resources[ "Apple" ];
            _unselectedColor = (Color)Application.Current.Resources["Silver"];

            InitializeComponent();

            _appService = apps;

            // LoadPage is async void, so the constructor returns before the data arrives.
            LoadPage();
        }

        private async void LoadPage()
        {
            LoadingSpinner.IsVisible = true;

            GetMobilePreferences preferences = await _appService.UserService.MobilePreferences();
            // Any unit string containing "c" in any case, such as "C" or "celsius", selects
            // Celsius, and any other non-null value selects Fahrenheit. A null result leaves the
            // labels as the XAML set them.
            if (preferences != null && preferences.TemperatureUnitType != null)
            {
                if (preferences.TemperatureUnitType.ToLower().Contains("c"))
                {
                    Celsius.TextColor = _selectedColor;
                    Fahrenheit.TextColor = _unselectedColor;
                }
                else
                {
                    Celsius.TextColor = _unselectedColor;
                    Fahrenheit.TextColor = _selectedColor;
                }

            }
            else
            {
                LoadingSpinner.IsVisible = false;
                await DisplayAlert("Error", "Error loading user preferences.", "OK");
            }

            // The user is fetched even after a preferences failure, so both failures can show two
            // alerts in a row.
            RalteLor.API.Models.MyModlet.ViewModels.UserViewModel user = await _appService.UserService.User();
            if (user != null && user.UserSettings != null && user.UserSettings.ElectricityPrice != null)
			{
				// A stored price of 0.1 shows as "$0.10" in the label and "0.10" in the entry.
				ElecCost.Text = $"${ user.UserSettings.ElectricityPrice.ToString( "0.00" ) }";
				ElecCostEntry.Text = user.UserSettings.ElectricityPrice.ToString( "0.00" );
			}
			else
			{
                LoadingSpinner.IsVisible = false;
                await DisplayAlert("Error", "Error loading user preferences.", "OK");
			}
            LoadingSpinner.IsVisible = false;
        }

		public async void Handle_TempTapped( object sender, EventArgs e )
		{
            // The view is flipped first to learn the new unit, and a failed save calls the toggle
            // again to undo it.
            string newUnit = ToggleTempUnitView();

            if (await SaveTempUnit(newUnit))
            {
                await DisplayAlert("Saved!", "", "OK");
            }
            else
            {
                ToggleTempUnitView();
                await DisplayAlert("Error", "Changes not saved!", "OK");
            }
		}

        private string ToggleTempUnitView()
        {
            string newUnit;
            // Only Fahrenheit holding the selected color switches to Celsius; any other state,
            // including neither label selected, switches to Fahrenheit.
            if (Fahrenheit.TextColor == _selectedColor)
            {
                newUnit = _degC;
                Celsius.TextColor = _selectedColor;
                Fahrenheit.TextColor = _unselectedColor;
            }
            else
            {
                newUnit = _degF;
                Celsius.TextColor = _unselectedColor;
                Fahrenheit.TextColor = _selectedColor;
            }
            return newUnit;
        }

        public async void Handle_ElectricityTapped( object sender, EventArgs e )
		{
            string expAnim = "Expand";
            string colAnim = "Collapse";

            uint length = 500;     

            int pixCost = 80;

            // Row 4 moves between 80 and 0 over 500 ms in 16 ms steps. A still-running animation
            // from the other branch is aborted first so two animations don't set the height at
            // once.
            if ( _elecCostEditShown )
            {
                if ( this.AnimationIsRunning( colAnim ) )
                {
                    this.AbortAnimation( colAnim );
                }

                // Shrinks the row from 80 to 0, hiding the entry.
                var my_animation = new Animation( ( h ) =>
                {
                    this.GridLayout.RowDefinitions[ 4 ].Height = h;
                },
                pixCost,
                0 );

                my_animation.Commit( this, expAnim, 16, length, Easing.CubicInOut );

                _elecCostEditShown = false;
			}
			else
			{
				if ( this.AnimationIsRunning( expAnim ) )
				{
					this.AbortAnimation( expAnim );
				}

				var my_animation = new Animation( ( h ) =>
				{
					this.GridLayout.RowDefinitions[ 4 ].Height = h;
				},
				0,
				pixCost );

				my_animation.Commit( this, colAnim, 16, length, Easing.CubicInOut );

				_elecCostEditShown = true;
			}
		}

		public async void Handle_SubmitElecCost( object sender, EventArgs e )
		{
			string entryText = ElecCostEntry.Text;

			double newElecCost = -1;
			if (entryText != null)
			{
				try
				{ 
					newElecCost = Convert.ToDouble( entryText );
					newElecCost = Math.Round( newElecCost, 2 );
				}
				catch (Exception)
				{
					newElecCost = -1;
				}
			}
			if (newElecCost >= 0)
			{
				if (await SaveElecCost(newElecCost))
				{
                    await DisplayAlert("Saved!", "", "OK");

                    // Reloads so the label shows the saved price; not awaited.
                    LoadPage();
				}
				else
				{
					await DisplayAlert("Error", "Changes not saved!", "OK");
				}
			}
			else
			{
				await DisplayAlert("Please enter a value in dollars and cents.", "", "OK" );
			}
		}

        public async void Handle_TermsTapped(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://www.vendor.example/user-agreement"));

        }

        private async Task<bool> SaveTempUnit(string newUnit)
        {
            LoadingSpinner.IsVisible = true;

            RalteLor.API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await _appService.UserService.UpdateMobilePrefs(newUnit);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- SettingsPage -- " + e.Message);
            }

            LoadingSpinner.IsVisible = false;
            // A thrown exception leaves response null, so success needs a response whose IsError
            // is false.
            return response != null && !response.IsError;
        }

        private async Task<bool> SaveElecCost( double cost )
		{
			LoadingSpinner.IsVisible = true;

			RalteLor.API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await _appService.UserService.UpdateSettings(cost);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- SettingsPage -- " + e.Message);
            }

			LoadingSpinner.IsVisible = false;
			return response != null && !response.IsError;
		}
	}
}
