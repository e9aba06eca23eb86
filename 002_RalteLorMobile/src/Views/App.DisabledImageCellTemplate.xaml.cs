/*
 * Builds a list-row template in code that shows a bound icon beside a gray title inside an
 * 80-unit-high cell, kept as a field on the application class.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RalteLor.API.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views
{
    public partial class App : Application
    {
        /// <summary>
        /// The factory runs each time a cell is created, so every row gets its own layout, image
        /// and label.
        /// </summary>
        private readonly DataTemplate _disabledImageCellTemplate = new DataTemplate(() =>
        {
            var stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 16,
                HeightRequest = 80,
                Padding = new Thickness(16, 0, 16, 0)
            };

            var image = new Image();
            // Paths resolve against each row's binding context.
            image.SetBinding(Image.SourceProperty, "IconSrc");
            image.VerticalOptions = LayoutOptions.Center;
            stackLayout.Children.Add(image);

            var label = new Label();
            label.SetBinding(Label.TextProperty, "Title");
            // The color is read from application resources when each cell is built, not when the
            // template is declared.
            label.TextColor = (Color)Current.Resources["CoolGray"];
            label.HorizontalOptions = LayoutOptions.StartAndExpand;
            label.VerticalOptions = LayoutOptions.Center;
            stackLayout.Children.Add(label);

            var viewCell = new ViewCell { View = stackLayout };
            return viewCell;
        });
    }
}
