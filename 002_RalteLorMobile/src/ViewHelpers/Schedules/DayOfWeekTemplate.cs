/*
 * Draws one tappable weekday cell for the schedule editor. Its parts are a thin top divider, a
 * green highlight bar, the day label and a thin bottom divider, stacked vertically with no
 * spacing. Taps are passed to the owning EditSchedule page. SetSelected and SetUnselected switch
 * the cell by showing or collapsing the highlight bar and changing the background color.
 */
using System;
using RalteLor.Mobile.Views;
using RalteLor.Mobile.Views.Home.Tabs.Devices;
using RalteLor.Mobile.Views.Home.Tabs.Schedules;
using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers.Schedules
{
    public class DayOfWeekTemplate : StackLayout
    {
        public string Day { get; set; }
        /// <summary>
        /// Kept as a field so selection changes can resize the bar instead of adding or removing
        /// views.
        /// </summary>
        private BoxView greenHighlight;

        public DayOfWeekTemplate(EditSchedule page, string dayOfWeek)
        {
            Day = dayOfWeek;

            Orientation = StackOrientation.Vertical;

            Spacing = 0;

            var gesture = new TapGestureRecognizer();
            gesture.Tapped += (s, e) =>
            {
                // The tap's sender and arguments go straight to the page's handler.
                page.Handle_DayTapped(s, e);
            };
            this.GestureRecognizers.Add(gesture);

            // All colors and the font come from Application.Current.Resources, so a missing key
            // throws while the cell is being built.
            this.Children.Add(new BoxView()
            {
                BackgroundColor = (Color)Application.Current.Resources["CoolGray"],
                HeightRequest = 0.5
            });

            greenHighlight = new BoxView()
            {
                BackgroundColor = (Color)Application.Current.Resources["Apple"],
                HeightRequest = 4
            };
            this.Children.Add(greenHighlight);

            this.Children.Add(new Label()
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 13,
                FontFamily = (string)Application.Current.Resources["SemiBoldFont"],
                HorizontalTextAlignment = TextAlignment.Center,
                Text = dayOfWeek
            });

            this.Children.Add(new BoxView()
            {
                BackgroundColor = (Color)Application.Current.Resources["CoolGray"],
                HeightRequest = 0.5
            });

            // Sunday starts selected, matched case-insensitively on the passed text (e.g. "Sun" or
            // "SUN"); every other day starts unselected.
            if (dayOfWeek.ToUpper() == ("SUN"))
            {
                SetSelected();
            }
            else
            {
                SetUnselected();
            }
        }

        public void SetSelected()
        {
            greenHighlight.HeightRequest = 4;
            this.BackgroundColor = (Color)Application.Current.Resources["White"];
        }

        public void SetUnselected()
        {
            // A height of zero collapses the bar so it takes no space.
            greenHighlight.HeightRequest = 0;
            this.BackgroundColor = (Color)Application.Current.Resources["LightWhite"];
        }
    }
}
