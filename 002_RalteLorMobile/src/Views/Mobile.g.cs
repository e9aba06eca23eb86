#pragma warning disable 1591

namespace RalteLor.Mobile.Views {
    
    
    public partial class App : global::Xamarin.Forms.Application {
        
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml<global::RalteLor.Mobile.Views.App>(this, typeof(global::RalteLor.Mobile.Views.App));
        }
        
        private global::Xamarin.Forms.View LoadDRLayoutTemplate() {
            var layoutGrid = new global::Xamarin.Forms.Grid();
            layoutGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = new global::Xamarin.Forms.GridLength(0) });
            layoutGrid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Star });
            layoutGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(8) });
            layoutGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Auto });
            layoutGrid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = global::Xamarin.Forms.GridLength.Star });
            
            var background = new global::Xamarin.Forms.BoxView {
                HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
                VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
                BackgroundColor = (global::Xamarin.Forms.Color)Resources["Black"]
            };
            global::Xamarin.Forms.Grid.SetRow(background, 0);
            global::Xamarin.Forms.Grid.SetColumn(background, 0);
            global::Xamarin.Forms.Grid.SetColumnSpan(background, 3);
            
            var icon = new global::Xamarin.Forms.Image {
                Source = "icon_dr",
                VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center,
                Margin = new global::Xamarin.Forms.Thickness(8, 16, 0, 16)
            };
            global::Xamarin.Forms.Grid.SetRow(icon, 0);
            global::Xamarin.Forms.Grid.SetColumn(icon, 1);
            
            var bannerLabel = new global::Xamarin.Forms.Label {
                VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center,
                Margin = new global::Xamarin.Forms.Thickness(8, 16, 16, 16),
                TextColor = global::Xamarin.Forms.Color.White,
                FontSize = 13
            };
            global::Xamarin.Forms.Grid.SetRow(bannerLabel, 0);
            global::Xamarin.Forms.Grid.SetColumn(bannerLabel, 2);
            
            var divider = new global::Xamarin.Forms.BoxView {
                Style = (global::Xamarin.Forms.Style)Resources["DividerLine"],
                HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
                VerticalOptions = global::Xamarin.Forms.LayoutOptions.End
            };
            global::Xamarin.Forms.Grid.SetRow(divider, 0);
            global::Xamarin.Forms.Grid.SetColumn(divider, 0);
            global::Xamarin.Forms.Grid.SetColumnSpan(divider, 3);
            
            var clickListener = new global::Xamarin.Forms.BoxView {
                HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
                VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
                BackgroundColor = global::Xamarin.Forms.Color.Transparent
            };
            global::Xamarin.Forms.Grid.SetRow(clickListener, 0);
            global::Xamarin.Forms.Grid.SetColumn(clickListener, 0);
            global::Xamarin.Forms.Grid.SetColumnSpan(clickListener, 3);
            
            var presenter = new global::Xamarin.Forms.ContentPresenter();
            global::Xamarin.Forms.Grid.SetRow(presenter, 1);
            global::Xamarin.Forms.Grid.SetColumn(presenter, 0);
            global::Xamarin.Forms.Grid.SetColumnSpan(presenter, 3);
            
            var nameScope = new global::Xamarin.Forms.Internals.NameScope();
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(layoutGrid, nameScope);
            ((global::Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("DRLayoutGrid", layoutGrid);
            layoutGrid.StyleId = "DRLayoutGrid";
            ((global::Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("DRLayoutBackground", background);
            background.StyleId = "DRLayoutBackground";
            ((global::Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("DRBannerLabel", bannerLabel);
            bannerLabel.StyleId = "DRBannerLabel";
            ((global::Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("DRBannerClickListener", clickListener);
            clickListener.StyleId = "DRBannerClickListener";
            
            layoutGrid.Children.Add(background);
            layoutGrid.Children.Add(icon);
            layoutGrid.Children.Add(bannerLabel);
            layoutGrid.Children.Add(divider);
            layoutGrid.Children.Add(clickListener);
            layoutGrid.Children.Add(presenter);
            return layoutGrid;
        }
    }
}
#pragma warning restore 1591
