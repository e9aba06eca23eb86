/*
 * Shows a waiting screen while a Modlet or thermostat tries to connect, with a carousel that moves
 * to the next of six image-and-fact slides every four seconds. The constructor picks the status
 * message, builds the facts, pairs each with an image into the carousel items and schedules the
 * timer. OnAppearing and OnDisappearing flip _timerShouldRun, which the timer callback reads on
 * each tick to decide whether to advance or stop. _timerHasStarted keeps StartTimer from
 * scheduling a second timer while one is still pending.
 */
using CarouselView.FormsPlugin.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoaderPage : ContentPage
    {
        /// <summary>
        /// Holds anonymous objects with ImageUrl, GridWidth and FS properties, so the collection is
        /// typed as object.
        /// </summary>
        ObservableCollection<object> Items;
        /// <summary>
        /// One styled sentence per slide, in slide order; index 0 goes with image 1.
        /// </summary>
        List<FormattedString> energyFacts;
        /// <summary>
        /// True from the moment a timer is scheduled until its callback sees _timerShouldRun false
        /// and stops.
        /// </summary>
        bool _timerHasStarted;
        /// <summary>
        /// Set only by the page lifecycle overrides; it starts false, so a timer scheduled in the
        /// constructor advances slides only once OnAppearing has run before its first tick.
        /// </summary>
        bool _timerShouldRun;
        string RaltelorGreenHexVal = "#95c94f";
        public LoaderPage(bool isModletCommissioning)
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            App.StatusBarService.SetGrayStatusBarColor();

            if (isModletCommissioning)
            {
                loadingSpinnerLabel.Text = "Your Modlet is trying to connect...";
            }
            else
            {
                loadingSpinnerLabel.Text = "Your thermostat is trying to connect...";
            }

            var boldFont = Application.Current.Resources["BoldFont"].ToString();

            // Must run before the loop below, which reads energyFacts[0] to energyFacts[5].
            PopulateEnergyFacts();

            Items = new ObservableCollection<object>();
            // Runs for i = 1 to 6, giving images commissioning_on_boarding_1.png to _6.png and
            // fact indexes 0 to 5.
            for (int i = 1; i < 7; i++)
            {
                var loadingFact = new
                {
                    ImageUrl = "commissioning_on_boarding_" + i + ".png",
                    GridWidth = App.ScreenWidth,
                    FS = energyFacts[i - 1]
                };
                Items.Add(loadingFact);
            }

            carouselView.ItemsSource = Items;

            StartTimer();
        }

        private void StartTimer()
        {
            // Stops OnAppearing from stacking a second timer on the one the constructor already
            // scheduled.
            if (!_timerHasStarted)
            {
                _timerHasStarted = true;
                // The callback runs every four seconds for as long as it returns true.
                Device.StartTimer(TimeSpan.FromSeconds(4), () =>
                {
                    Console.WriteLine("------ Timer hit --------");
                    if (_timerShouldRun)
                    {
                        Console.WriteLine("------ Updating carousel --------");
                        // Advances one slide and wraps with the modulo: with six items, position 5
                        // becomes (5 + 1) % 6 = 0.
                        carouselView.Position = ((carouselView.Position + 1) % Items.Count);
                    }
                    else
                    {
                        // Cleared here so a later StartTimer call can schedule a new timer once
                        // this one ends.
                        _timerHasStarted = false;
                    }
                    // Returning false ends this timer. If the page disappears and reappears within
                    // one four-second interval, the flag is true again at the tick and the same
                    // timer keeps running.
                    return _timerShouldRun;
                });
            }
        }

        /// <summary>
        /// Shows both the frame and the label of the internet notice;
        /// DisableCheckInternetNotification hides the same pair.
        /// </summary>
        public void EnableCheckInternetNotification()
        {
            NotificationFrame.IsVisible = true;
            NotificationLabel.IsVisible = true;
        }

        public void DisableCheckInternetNotification()
        {
            NotificationFrame.IsVisible = false;
            NotificationLabel.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Set before StartTimer so a newly scheduled timer advances from its first tick.
            _timerShouldRun = true;
            StartTimer();
        }

        protected override void OnDisappearing()
        {
            // Does not stop the timer at once; the callback sees this on its next tick, up to four
            // seconds later, and ends itself.
            _timerShouldRun = false;
            base.OnDisappearing();

            // Set Page Status Bar Color to your color of choice
            App.StatusBarService.SetGrayStatusBarColor();
        }

        /// <summary>
        /// Builds six FormattedStrings, each alternating plain black spans with green, bold,
        /// size-19 spans for the figures. The order of the Add calls sets which fact appears with
        /// which image.
        /// </summary>
        void PopulateEnergyFacts()
        {
            energyFacts = new List<FormattedString>();
            FormattedString fs = new FormattedString();
            fs.Spans.Add(new Span { Text = "If the electricity grid were just", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 5%", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " more efficient, the greenhouse gas reduction would be equal to removing", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 53,000,000", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " cars.", TextColor = Color.Black });
            energyFacts.Add(fs);
            // A new FormattedString is needed for each fact; reusing fs would append these spans
            // to the fact already stored in the list.
            fs = new FormattedString();
            fs.Spans.Add(new Span { Text = "Energy costs", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " K-12 schools", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " in the U.S.", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " $6B", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " annually.", TextColor = Color.Black });
            energyFacts.Add(fs);
            fs = new FormattedString();
            fs.Spans.Add(new Span { Text = "Keeping the power on in the U.S. requires more water every day than", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " New York City", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " uses in", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 5", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " months.", TextColor = Color.Black });
            energyFacts.Add(fs);
            fs = new FormattedString();
            fs.Spans.Add(new Span { Text = "Improving energy efficiency in buildings by", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 30%", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " would create a", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " $275", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " billion market.", TextColor = Color.Black });
            energyFacts.Add(fs);
            fs = new FormattedString();
            fs.Spans.Add(new Span { Text = "Devices that are plugged in but turned off can add more than", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 10%", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " to your monthly electricity bill.", TextColor = Color.Black });
            energyFacts.Add(fs);
            fs = new FormattedString();
            fs.Spans.Add(new Span { Text = "Running your air conditioning at", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 78°F", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " instead of", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 72°F", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " can save between", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 6", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " and", TextColor = Color.Black });
            fs.Spans.Add(new Span { Text = " 18", TextColor = Color.FromHex(RaltelorGreenHexVal), FontFamily = Application.Current.Resources["BoldFont"].ToString(), FontSize = 19.0, FontAttributes = FontAttributes.Bold });
            fs.Spans.Add(new Span { Text = " percent on your cooling bill.", TextColor = Color.Black });
            energyFacts.Add(fs);
        }
    }
}
