/*
 * Builds the side menu for the home layout from four fixed entries and binds them to the XAML
 * list; the list, username label and entries are also exposed as public fields for other code to
 * use.
 */
using System.Collections.ObjectModel;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Views.Home.Tabs;
using RalteLor.Mobile.Views.Home.SideNav;

namespace RalteLor.Mobile.Views.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeLayoutMaster : ContentPage
    {
        public ListView ListView;

        public Label UsernameTitle;

        public ObservableCollection<HomeLayoutMenuItem> Items;

        public HomeLayoutMaster()
        {
            InitializeComponent();

            // These fields point at XAML-named controls, so they only hold values after
            // InitializeComponent has created them.
            ListView = MenuItemsListView;

            UsernameTitle = UsernameLabel;

            // Logout leaves TargetType null, unlike the other three entries, which each name a
            // page type.
            Items = new ObservableCollection<HomeLayoutMenuItem>
            {
                new HomeLayoutMenuItem {Title = "Home", IconSrc="icon_modlet", TargetType = typeof(HomeTabsPage) },
                new HomeLayoutMenuItem {Title = "Settings", IconSrc="icon_settings", TargetType = typeof(SettingsPage) },
                new HomeLayoutMenuItem {Title = "Support", IconSrc="icon_help", TargetType = typeof(SupportPage)},
                new HomeLayoutMenuItem {Title = "Logout", IconSrc="icon_logout" },
            };

            // Because Items is an ObservableCollection, later adds or removes show in the list
            // without rebinding.
            MenuItemsListView.ItemsSource = Items;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if(Device.RuntimePlatform == Device.iOS)
            {
                Thickness safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());

                // Only the top safe-area inset is applied, so content sits below the status bar
                // while the sides and bottom keep zero padding.
                GridLayout.Padding = new Thickness(0, safeInsets.Top, 0, 0);
            }
        }
    }
}
