/*
 * Shows a support page listing three contact options. Tapping an option hands the device a phone,
 * mail or web URI to open. The title constants serve both as displayed text and as switch keys,
 * which keeps the list and the tap handler in step.
 */
using System;
using System.Collections.ObjectModel;
using RalteLor.Mobile.Models.MobileViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.SideNav
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SupportPage : ContentPage
    {
        /// <summary>
        /// Any listed title missing from the switch below would do nothing when tapped.
        /// </summary>
        private const string _callSupport = "Call support";
        private const string _emailQuestion = "Email us a question";
        private const string _onlineResources = "Online resources";
        public ObservableCollection<SettingsListViewModel> Items { get; set; }

        public SupportPage()
        {
            InitializeComponent();
            Items = new ObservableCollection<SettingsListViewModel>
            {
                new SettingsListViewModel {Title = _callSupport, IconSrc = "icon_call"},
                new SettingsListViewModel {Title = _emailQuestion, IconSrc = "icon_mail"},
                new SettingsListViewModel {Title = _onlineResources, IconSrc = "icon_computer"}
            };
            MyListView.ItemsSource = Items;
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // A null item returns before the selection reset at the end.
            if (e.Item == null)
            {
                return;
            }

            // The cast relies on Items holding only SettingsListViewModel entries.
            switch (((SettingsListViewModel)e.Item).Title)
            {
                case _callSupport:
                    Device.OpenUri(new Uri("tel:18005550100"));
                    break;

                case _emailQuestion:
                    Device.OpenUri(new Uri("mailto:support@helpdesk.example"));
                    break;

                case _onlineResources:
                    Device.OpenUri(new Uri("https://support.helpdesk.example"));
                    break;
            }

            ((ListView)sender).SelectedItem = null;
        }
    }
}
