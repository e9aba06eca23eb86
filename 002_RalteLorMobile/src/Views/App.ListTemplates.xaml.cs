/*
 * Builds the list-row templates for settings-style lists and stores them in the application's
 * resource dictionary under string keys. LoadTemplates creates one template object per cell kind
 * and wraps its LoadDataTemplate method in a DataTemplate. That method then runs again for every
 * cell a list creates, so each row gets its own views. The rows bind to Title, SubTitle, IconSrc
 * and ArrowSrc on whatever item the list supplies, and the SettingsListDataTemplate selector
 * receives the templates as properties.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.API.Models;
using RalteLor.Mobile.Model;
using RalteLor.Mobile.ViewHelpers;
using Syncfusion.Licensing;
using FFImageLoading;

namespace RalteLor.Mobile.Views
{
    public partial class App : Application
    {

         /// <summary>
         /// Both collections start empty; as ObservableCollection instances they raise change
         /// notifications, so lists bound to them refresh when items are added or removed.
         /// </summary>
         public ObservableCollection<Property> properties = new ObservableCollection<Property>();
        public ObservableCollection<Property> listOfLocations { get; set; } = new ObservableCollection<Property>();

        /// <summary>
        /// Adds the list cell templates and the demand-response banner template to the resources:
        /// the selector's seven row templates, the stand-alone ImageCell and DRLayout.
        /// </summary>
        private void LoadTemplates()
        {
            // One array holding this App is shared by every template object that takes
            // parentValues.
            var parents = new object[] { this };
            // The same DataTemplate instance is stored under "ImageCell" and passed to the
            // selector as its ImageCell, so both uses build identical arrowless rows.
            var imageCell = new DataTemplate(new MenuItemWithoutArrowTemplate { parentValues = parents, root = this }.LoadDataTemplate);
            Resources["ImageCell"] = imageCell;
            Resources["DataTemplateSelector"] = new SettingsListDataTemplate
            {
                HeaderCell = new DataTemplate(new HeaderCellTemplate().LoadDataTemplate),
                ImageCell = imageCell,
                SectionCell = new DataTemplate(new MenuItemTemplate { parentValues = parents, root = this }.LoadDataTemplate),
                RowCell = new DataTemplate(new RowCellTemplate { parentValues = parents, root = this }.LoadDataTemplate),
                DoubleTextCell = new DataTemplate(new DoubleTextCellTemplate { parentValues = parents, root = this }.LoadDataTemplate),
                DisabledImageCell = _disabledImageCellTemplate,
                DoubleRowTextWithColorCell = new DataTemplate(new DoubleRowTextWithColorCellTemplate { parentValues = parents, root = this }.LoadDataTemplate)
            };
            // This entry is a ControlTemplate rather than a cell template, and
            // LoadDRLayoutTemplate runs each time a control applies it.
            Resources["DRLayout"] = new ControlTemplate(LoadDRLayoutTemplate);
        }

        private sealed partial class HeaderCellTemplate
        {
            /// <summary>
            /// Builds a centred two-line header with a large light-font title over a smaller
            /// subtitle.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Font and colour are read from Application.Current.Resources when each cell is
                // built, not when LoadTemplates runs, so "LightFont" and "BrownishGray" must be
                // present by then; a missing key makes the indexer throw.
                var titleLabel = new Label
                {
                    FontSize = 76,
                    FontFamily = (string)Application.Current.Resources["LightFont"],
                    TextColor = (Color)Application.Current.Resources["BrownishGray"]
                };
                // Binds against the row's BindingContext, so an item without a Title property
                // leaves the label empty rather than failing.
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLabel.HorizontalOptions = LayoutOptions.Center;

                var subTitleLabel = new Label
                {
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.Center
                };
                subTitleLabel.SetBinding(Label.TextProperty, "SubTitle");

                // The bottom padding of 32 against a top of 8 leaves space below the header before
                // the first item row.
                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(0, 8, 0, 32)
                };
                stack.Children.Add(titleLabel);
                stack.Children.Add(subTitleLabel);

                // Height 160 takes effect only when the hosting ListView allows uneven rows;
                // otherwise the list's row height applies.
                return new ViewCell
                {
                    Height = 160,
                    View = stack
                };
            }
        }

        private sealed class MenuItemTemplate
        {
            internal object[] parentValues;
            internal App root;

            /// <summary>
            /// Lays out icon, title and arrow in one row 80 units high; StartAndExpand on the title
            /// takes the spare width, which pushes the arrow to the right edge.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 16,
                    HeightRequest = 80,
                    Padding = new Thickness(16, 0, 16, 0)
                };

                var icon = new Image { VerticalOptions = LayoutOptions.Center };
                icon.SetBinding(Image.SourceProperty, "IconSrc");
                stack.Children.Add(icon);

                var titleLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                stack.Children.Add(titleLabel);

                // The arrow is the only difference from MenuItemWithoutArrowTemplate, and its
                // image comes from the item's ArrowSrc, so an item with no ArrowSrc value shows no
                // arrow.
                var arrow = new Image { VerticalOptions = LayoutOptions.Center };
                arrow.SetBinding(Image.SourceProperty, "ArrowSrc");
                stack.Children.Add(arrow);

                return new ViewCell { View = stack };
            }
        }

        /// <summary>
        /// Builds the same 80-unit row as MenuItemTemplate without the trailing arrow; the
        /// ImageCell resource uses this template.
        /// </summary>
        private sealed class MenuItemWithoutArrowTemplate
        {
            internal object[] parentValues;
            internal App root;

            internal object LoadDataTemplate()
            {
                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 16,
                    HeightRequest = 80,
                    Padding = new Thickness(16, 0, 16, 0)
                };

                var icon = new Image { VerticalOptions = LayoutOptions.Center };
                icon.SetBinding(Image.SourceProperty, "IconSrc");
                stack.Children.Add(icon);

                var titleLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                stack.Children.Add(titleLabel);

                return new ViewCell { View = stack };
            }
        }

        private sealed partial class DoubleTextCellTemplate
        {
            internal object[] parentValues;
            internal App root;

            /// <summary>
            /// Takes no arguments; parentValues and root are filled through an object initializer
            /// in LoadTemplates.
            /// </summary>
            public DoubleTextCellTemplate()
            {
            }
        }

    }
}
