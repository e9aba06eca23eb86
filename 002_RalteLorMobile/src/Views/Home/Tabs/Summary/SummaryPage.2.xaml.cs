/*
 * Builds the summary screen's view tree in code rather than XAML. InitializeComponent creates a
 * hidden connection banner, a week/month selector, three usage and savings cards, a comparison and
 * hog-of-the-month grid, and a tips row, and stacks them inside a scroll view with a loading
 * spinner over it. The controls that carry values are kept in fields so they can be changed after
 * construction.
 */
using RalteLor.API.Models;
using RalteLor.Mobile.ViewHelpers;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Summary
{
	// The summary page contains information about 
	// 2 usages, 1 savings, the usage comparison and tips

	// if application does not have internet connection 
	// a notification message will be displayed at the top

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SummaryPage : HomeTabsInterface
	{
		/// <summary>
		/// Starts hidden; its frame and label share cell 0,0 so the white text sits on the
		/// red-orange background.
		/// </summary>
		private Grid checkInternetGrid;
		private Frame NotificationFrame;
		private ContentView NotificationLabel;
		private WeekMonthSelector WeekMonthSelectorHeader;
		private StackLayout summaryCardsStackLayout;
		private ContentView darkGreencardContentView;
		private Image darkGreenSummaryCardImage;
		private Label thisUsageLabel;
		private Label thisUsageDateLabel;
		private Label thisUsageKWh;
		private Label thisUsageMoney;
		private ContentView greenCardContentView;
		private Image greenSummaryCardImage;
		private Label lastUsageLabel;
		private Label lastUsageDateLabel;
		private Label lastUsageKWh;
		private Label lastUsageMoney;
		private ContentView lightGreenCardContentView;
		private Image lightGreenSummaryCardImage;
		private Label lastSavingsLabel;
		private Label lastSavingsDateLabel;
		private Label lastSavingsKWh;
		private Label lastSavingsMoney;
		private Image usageGraphImage;
		private Label reductionPercentageLabel;
		private Label lessThanGreatherThanLabel;
		private Label hogOfTheMonth;
		private Label summaryTips;
		private LoaderControl LoadingSpinner;

		/// <summary>
		/// The spinner is added to rootGrid after the scroll view in the same cell, so it draws on
		/// top of the content.
		/// </summary>
		private void InitializeComponent()
		{
			SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
			Title = "Summary";

			// internet connection notification
			NotificationFrame = AtCell(new Frame
			{
				CornerRadius = 0,
				BackgroundColor = GetResource<Color>("RedOrange"),
				IsVisible = true,
				HasShadow = false
			}, 0, 0);
			NotificationLabel = AtCell(new ContentView
			{
				Padding = new Thickness(16, 0, 0, 0),
				IsVisible = true,
				Content = new Label
				{
					Text = "Please check your internet connection.",
					HorizontalTextAlignment = TextAlignment.Center,
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.Center,
					FontSize = 13,
					TextColor = Color.White
				}
			}, 0, 0);
			checkInternetGrid = new Grid { IsVisible = false };
			checkInternetGrid.Children.Add(NotificationFrame);
			checkInternetGrid.Children.Add(NotificationLabel);

			WeekMonthSelectorHeader = new WeekMonthSelector();

			// current week's usage card
			darkGreenSummaryCardImage = new Image { Source = "summary_card_darkgreen.png", Aspect = Aspect.Fill };
			thisUsageLabel = new Label
			{
				Text = "Current Week's Usage",
				FontFamily = GetResource<string>("SemiBoldFont"),
				FontSize = 15
			};
			thisUsageDateLabel = new Label { Text = "Jan 1, 2020 - Today", FontSize = 13 };
			thisUsageKWh = CreateValueLabel("0.0 KWh", "BrownishGray");
			thisUsageMoney = CreateValueLabel("$0.00", "BrownishGray");

			var darkGreenGrid = CreateCardGrid();
			darkGreenGrid.Children.Add(AtCell(new ContentView { Padding = 0, Content = darkGreenSummaryCardImage }, 0, 0, 2, 2));
			darkGreenGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(20, 16, 0, 0), Content = thisUsageLabel }, 0, 0, 1, 2));
			darkGreenGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(20, 0, 0, 16), Content = thisUsageDateLabel }, 1, 0, 1, 2));
			darkGreenGrid.Children.Add(AtCell(new ContentView
			{
				Padding = new Thickness(0, 0, 16, 0),
				Content = CreateValueStack(thisUsageKWh, thisUsageMoney)
			}, 0, 1, 2, 1));
			darkGreencardContentView = new ContentView
			{
				Margin = new Thickness(0),
				Padding = new Thickness(16, 8, 16, 8),
				Content = darkGreenGrid
			};

			// last week's usage card
			greenSummaryCardImage = new Image { Source = "summary_card_green", Aspect = Aspect.Fill };
			lastUsageLabel = new Label
			{
				Text = "Last Week's Usage",
				FontFamily = GetResource<string>("SemiBoldFont"),
				FontSize = 15
			};
			lastUsageDateLabel = new Label { Text = "Jan 1, 2020 - Today", FontSize = 13 };
			lastUsageKWh = CreateValueLabel("0.0 KWh", "BrownishGray");
			lastUsageMoney = CreateValueLabel("$0.00", "BrownishGray");

			var greenGrid = CreateCardGrid();
			greenGrid.Children.Add(AtCell(new ContentView { Padding = 0, Content = greenSummaryCardImage }, 0, 0, 2, 2));
			greenGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(20, 16, 0, 0), Content = lastUsageLabel }, 0, 0, 1, 2));
			greenGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(20, 0, 0, 16), Content = lastUsageDateLabel }, 1, 0, 1, 2));
			greenGrid.Children.Add(AtCell(new ContentView
			{
				Padding = new Thickness(0, 0, 16, 0),
				Content = CreateValueStack(lastUsageKWh, lastUsageMoney)
			}, 0, 1, 2, 1));
			greenCardContentView = new ContentView
			{
				Margin = new Thickness(0),
				Padding = new Thickness(16, 8, 16, 8),
				Content = greenGrid
			};

			// last week's savings card
			lightGreenSummaryCardImage = new Image { Source = "summary_card_lightgreen", Aspect = Aspect.Fill };
			lastSavingsLabel = new Label
			{
				Text = "Last Week's Savings",
				FontFamily = GetResource<string>("SemiBoldFont"),
				FontSize = 15,
				VerticalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center
			};
			lastSavingsDateLabel = new Label
			{
				Text = "Jan 1, 2020 - Today",
				FontSize = 13,
				VerticalOptions = LayoutOptions.Start
			};
			lastSavingsKWh = CreateValueLabel("0.0 KWh", "Apple");
			lastSavingsMoney = CreateValueLabel("$0.00", "Apple");

			var lightGreenGrid = CreateCardGrid();
			lightGreenGrid.Children.Add(AtCell(new ContentView
			{
				Padding = 0,
				Margin = new Thickness(0),
				Content = lightGreenSummaryCardImage
			}, 0, 0, 2, 2));
			lightGreenGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(20, 16, 0, 0), Content = lastSavingsLabel }, 0, 0, 1, 2));
			lightGreenGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(20, 0, 0, 16), Content = lastSavingsDateLabel }, 1, 0, 1, 2));
			lightGreenGrid.Children.Add(AtCell(new ContentView
			{
				Padding = new Thickness(0, 0, 16, 0),
				Content = CreateValueStack(lastSavingsKWh, lastSavingsMoney)
			}, 0, 1, 2, 1));
			lightGreenCardContentView = new ContentView
			{
				Margin = new Thickness(0),
				Padding = new Thickness(16, 8, 16, 16),
				Content = lightGreenGrid
			};

			summaryCardsStackLayout = new StackLayout
			{
				Spacing = 0,
				Children = { darkGreencardContentView, greenCardContentView, lightGreenCardContentView }
			};

			// usage comparison and hog of the month
			usageGraphImage = new Image { Source = "summary_increase", HeightRequest = 64, WidthRequest = 64 };
			reductionPercentageLabel = new Label
			{
				FontSize = 17,
				Text = "0.0 kWh| 0%",
				FontFamily = GetResource<string>("SemiBoldFont"),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			lessThanGreatherThanLabel = new Label
			{
				FontSize = 13,
				Margin = new Thickness(0, 8, 0, 0),
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Start,
				Text = "Less Than Last Week",
				LineBreakMode = LineBreakMode.WordWrap
			};
			var reductionGrid = new Grid
			{
				Padding = new Thickness(12, 0, 12, 12),
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				}
			};
			reductionGrid.Children.Add(AtCell(reductionPercentageLabel, 0, 0));
			reductionGrid.Children.Add(AtCell(lessThanGreatherThanLabel, 1, 0));

			var hogTitleLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				Text = "Hog of the Month",
				FontFamily = GetResource<string>("SemiBoldFont"),
				FontSize = 17
			};
			hogOfTheMonth = new Label
			{
				Text = "N/A",
				Margin = new Thickness(0, 8, 0, 0),
				FontSize = 13,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Start,
				LineBreakMode = LineBreakMode.WordWrap
			};
			var hogGrid = new Grid
			{
				Padding = new Thickness(12, 0, 12, 12),
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				}
			};
			hogGrid.Children.Add(AtCell(hogTitleLabel, 0, 0));
			hogGrid.Children.Add(AtCell(hogOfTheMonth, 1, 0));

			var comparisonGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};
			comparisonGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(0, 8, 0, 0), Content = usageGraphImage }, 0, 0));
			comparisonGrid.Children.Add(AtCell(reductionGrid, 1, 0));
			comparisonGrid.Children.Add(AtCell(new BoxView
			{
				BackgroundColor = GetResource<Color>("Silver"),
				WidthRequest = 1
			}, 0, 1, 2, 1));
			comparisonGrid.Children.Add(AtCell(new ContentView
			{
				Padding = new Thickness(0, 8, 0, 0),
				Content = new Image { Source = "summary_hog", HeightRequest = 64, WidthRequest = 64 }
			}, 0, 2));
			comparisonGrid.Children.Add(AtCell(hogGrid, 1, 2));

			// tips
			summaryTips = new Label
			{
				Text = "",
				FontSize = 13,
				VerticalOptions = LayoutOptions.Center
			};
			var tipsGrid = new Grid
			{
				Padding = new Thickness(16),
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Auto }
				}
			};
			tipsGrid.Children.Add(new ContentView
			{
				Content = new Image
				{
					Source = "summary_tips",
					HeightRequest = 40,
					WidthRequest = 40,
					HorizontalOptions = LayoutOptions.StartAndExpand,
					VerticalOptions = LayoutOptions.Center
				}
			});
			tipsGrid.Children.Add(AtCell(new ContentView { Padding = new Thickness(8, 0, 0, 0), Content = summaryTips }, 0, 1));

			var detailsStackLayout = new StackLayout
			{
				Padding = new Thickness(0),
				BackgroundColor = GetResource<Color>("White"),
				Children =
				{
					new BoxView { Style = GetResource<Style>("DividerLine") },
					comparisonGrid,
					new BoxView { Style = GetResource<Style>("DividerLine") },
					tipsGrid,
					new BoxView { Style = GetResource<Style>("DividerLine") }
				}
			};

			var contentStackLayout = new StackLayout
			{
				BackgroundColor = GetResource<Color>("LightWhite"),
				Children = { checkInternetGrid, WeekMonthSelectorHeader, summaryCardsStackLayout, detailsStackLayout }
			};

			LoadingSpinner = new LoaderControl();

			var rootGrid = new Grid
			{
				VerticalOptions = LayoutOptions.Fill,
				RowDefinitions = { new RowDefinition { Height = GridLength.Star } },
				ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Star } }
			};
			rootGrid.Children.Add(AtCell(new ScrollView { Content = contentStackLayout }, 0, 0));
			rootGrid.Children.Add(AtCell(LoadingSpinner, 0, 0));

			Content = rootGrid;
		}

		/// <summary>
		/// Two equal rows and columns: the card image spans all four cells as a background, title
		/// and date fill the left column, and the value stack spans both rows on the right.
		/// </summary>
		private static Grid CreateCardGrid()
		{
			return new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Star },
					new RowDefinition { Height = GridLength.Star }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				}
			};
		}

		private static Label CreateValueLabel(string text, string colorKey)
		{
			return new Label
			{
				Text = text,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.End,
				TextColor = GetResource<Color>(colorKey),
				FontSize = 20
			};
		}

		private static StackLayout CreateValueStack(Label energyLabel, Label moneyLabel)
		{
			return new StackLayout
			{
				VerticalOptions = LayoutOptions.Center,
				Spacing = 0,
				Padding = new Thickness(0),
				Children = { energyLabel, moneyLabel }
			};
		}

		/// <summary>
		/// Sets all four grid properties, so the span defaults of 1 also reset any earlier span,
		/// for example AtCell(v, 0, 1, 2, 1) puts v in column 1 across both rows.
		/// </summary>
		private static T AtCell<T>(T view, int row, int column, int rowSpan = 1, int columnSpan = 1) where T : BindableObject
		{
			Grid.SetRow(view, row);
			Grid.SetColumn(view, column);
			Grid.SetRowSpan(view, rowSpan);
			Grid.SetColumnSpan(view, columnSpan);
			return view;
		}

		private static T GetResource<T>(string key)
		{
			// Reads from Application.Current, so it needs the running application; a missing key
			// or a value of another type throws.
			return (T)Application.Current.Resources[key];
		}
	}
}
