/*
 * Shows a modal walkthrough for joining the modlet Wi-Fi network, as a carousel of image-and-text
 * slides chosen by runtime platform. The constructor fills two fixed step-text lists. Each
 * OnAppearing resets the dismissal guard, binds the carousel to Items and appends one anonymous
 * slide per step. Android gets six slides and iOS five, and the last slide swaps its two
 * visibility flags. The page closes only through Cancel or StartCommissioning, which share one
 * flag so the modal is popped once; the hardware back button is swallowed.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningShowMeHow : ContentPage
    {
        /// <summary>
        /// Slides shown by carouselView; the elements are anonymous objects, so they are read only
        /// through their property names.
        /// </summary>
        ObservableCollection<object> Items;
        List<string> _showMeHowAndroidText;
        List<string> _showMeHowIOSText;
        /// <summary>
        /// Set before the first pop so a second tap during a pending pop does nothing; cleared on
        /// each OnAppearing.
        /// </summary>
        private bool _cancelButtonActive;

        public CommissioningShowMeHow()
        {
            InitializeComponent();
            App.StatusBarService.SetGrayStatusBarColor();
            Items = new ObservableCollection<object>();

            // Text for slide n is at index n-1; the Android list holds six entries and the iOS
            // list four.
            _showMeHowAndroidText = new List<string>();
            _showMeHowIOSText = new List<string>();
            _showMeHowAndroidText.Add("Swipe down from the top of your screen to open the quick menu, and go to user settings");
            _showMeHowAndroidText.Add("Go to the Network and Internet settings");
            _showMeHowAndroidText.Add("Go to the Wi-Fi settings");
            _showMeHowAndroidText.Add("Join the modlet wifi when it shows up in the list. If prompted to confirm the Wi-Fi connection, choose to stay connected.");
            _showMeHowAndroidText.Add("Swipe up from the bottom of your screen to open the app menu, and return to the smartAC app");
            _showMeHowAndroidText.Add("You can now exit this app & follow these instructions. When you’re finished, return here & wait about 10 seconds");
            _showMeHowIOSText.Add("OPEN YOUR SETTINGS APP");
            _showMeHowIOSText.Add("TAP WI-FI");
            _showMeHowIOSText.Add("JOIN THE MODLET NETWORK: ModletBN_WiFi_ABC123");
            _showMeHowIOSText.Add("OPEN YOUR SMART AC GO APP");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _cancelButtonActive = false;

            // Assigned before filling, so the collection's change notifications make the carousel
            // pick up each Add.
            carouselView.ItemsSource = Items;

            if (Xamarin.Forms.Device.RuntimePlatform == Device.Android) 
            {
                // For i = 1 to 6 the images run from commissioning_show_me_how_1.png to _6.png,
                // and i = 6 reads _showMeHowAndroidText[5], the last entry.
                for (int i = 1; i < 7; i++)
                {
                    if (i == 6)
                    {
                        var data = new { ImageUrl = "commissioning_show_me_how_" + i + ".png", Text = _showMeHowAndroidText[i - 1], IsVisible = false, StackLayoutIsVisible = true };
                        Items.Add(data);
                    }
                    else
                    {
                        var data = new { ImageUrl = "commissioning_show_me_how_" + i + ".png", Text = _showMeHowAndroidText[i - 1], IsVisible = true, StackLayoutIsVisible = false };
                        Items.Add(data);
                    }
                }
            } else if(Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
            {
                // Only i = 1 to 4 read _showMeHowIOSText (indices 0 to 3), because the fifth slide
                // carries no Text and index 4 would be out of range.
                for (int i = 1; i < 6; i++)
                {
                    if (i == 5)
                    {
                        var data = new { ImageUrl = "commissioning_show_me_how_" + i + ".png", IsVisible = false, StackLayoutIsVisible = true };
                        Items.Add(data);
                    }
                    else
                    {
                        var data = new { ImageUrl = "commissioning_show_me_how_" + i + ".png", Text = _showMeHowIOSText[i - 1], IsVisible = true, StackLayoutIsVisible = false };
                        Items.Add(data);
                    }
                }
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the hardware back button does not
            // close this modal.
            return true;
        }

        async void Cancel(object sender, EventArgs e)
        {
            if (!_cancelButtonActive)
            {
                _cancelButtonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        async void ShowMeAgain(object sender, EventArgs e)
        {
            // Returns to the first slide and leaves Items unchanged.
            carouselView.Position = 0;
        }

        async void StartCommissioning(object sender, EventArgs e)
        {
            if (!_cancelButtonActive)
            {
                _cancelButtonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }
    }
}
