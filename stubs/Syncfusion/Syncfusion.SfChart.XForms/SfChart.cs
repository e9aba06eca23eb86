// Stand-in for Syncfusion.SfChart.XForms: SfChart, its legend and label styles. Nothing is drawn.

using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    /// <summary>
    /// A chart: PrimaryAxis (x), SecondaryAxis (y), the Series plotted on them and a Legend. After each change of
    /// the axes or the series the axes make their labels again (ChartAxis.OnCreateLabels).
    /// </summary>
    public class SfChart : Layout<View>
    {
        public static readonly BindableProperty PrimaryAxisProperty = ChartProperty.Create<SfChart, ChartAxis>(nameof(PrimaryAxis), null,
            (b, o, n) => ((SfChart)b).Rebuild());
        public static readonly BindableProperty SecondaryAxisProperty = ChartProperty.Create<SfChart, ChartAxis>(nameof(SecondaryAxis), null,
            (b, o, n) => ((SfChart)b).Rebuild());
        public static readonly BindableProperty LegendProperty = ChartProperty.Create<SfChart, ChartLegend>(nameof(Legend), null);

        public SfChart()
        {
            Series.CollectionChanged += (s, e) => Rebuild();
        }

        public ChartAxis PrimaryAxis { get => (ChartAxis)GetValue(PrimaryAxisProperty); set => SetValue(PrimaryAxisProperty, value); }
        public ChartAxis SecondaryAxis { get => (ChartAxis)GetValue(SecondaryAxisProperty); set => SetValue(SecondaryAxisProperty, value); }
        public ChartLegend Legend { get => (ChartLegend)GetValue(LegendProperty); set => SetValue(LegendProperty, value); }

        /// <summary>The series, in drawing order.</summary>
        public ObservableCollection<ChartSeries> Series { get; } = new ObservableCollection<ChartSeries>();

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Nothing is drawn, so the children are not placed.
        }

        private void Rebuild()
        {
            Children.Clear();
            foreach (var child in new View[] { PrimaryAxis, SecondaryAxis }.Concat(Series))
            {
                if (child != null)
                {
                    Children.Add(child);
                }
            }

            PrimaryAxis?.CreateLabels();
            SecondaryAxis?.CreateLabels();
        }
    }

    /// <summary>The chart's legend: one entry per series, showing the series' Label.</summary>
    public class ChartLegend : BindableObject
    {
        public static readonly BindableProperty IconHeightProperty = ChartProperty.Create<ChartLegend, double>(nameof(IconHeight), 12.0);
        public static readonly BindableProperty IconWidthProperty = ChartProperty.Create<ChartLegend, double>(nameof(IconWidth), 12.0);
        public static readonly BindableProperty LabelStyleProperty = BindableProperty.Create(nameof(LabelStyle),
            typeof(ChartLegendLabelStyle), typeof(ChartLegend), null, defaultValueCreator: b => new ChartLegendLabelStyle());

        public double IconHeight { get => (double)GetValue(IconHeightProperty); set => SetValue(IconHeightProperty, value); }
        public double IconWidth { get => (double)GetValue(IconWidthProperty); set => SetValue(IconWidthProperty, value); }
        public ChartLegendLabelStyle LabelStyle { get => (ChartLegendLabelStyle)GetValue(LabelStyleProperty); set => SetValue(LabelStyleProperty, value); }
    }

    /// <summary>Text settings of chart labels.</summary>
    public class ChartLabelStyle : BindableObject
    {
        public static readonly BindableProperty TextColorProperty = ChartProperty.Create<ChartLabelStyle, Color>(nameof(TextColor), Color.Default);
        public static readonly BindableProperty FontSizeProperty = ChartProperty.Create<ChartLabelStyle, double>(nameof(FontSize), 12.0);
        public static readonly BindableProperty MarginProperty = ChartProperty.Create<ChartLabelStyle, Thickness>(nameof(Margin), default);

        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Thickness Margin { get => (Thickness)GetValue(MarginProperty); set => SetValue(MarginProperty, value); }
    }

    /// <summary>Text settings of axis labels; LabelFormat is a .NET format string for the values.</summary>
    public class ChartAxisLabelStyle : ChartLabelStyle
    {
        public static readonly BindableProperty LabelFormatProperty = ChartProperty.Create<ChartAxisLabelStyle, string>(nameof(LabelFormat), null);

        public string LabelFormat { get => (string)GetValue(LabelFormatProperty); set => SetValue(LabelFormatProperty, value); }
    }

    /// <summary>Text settings of legend entries.</summary>
    public class ChartLegendLabelStyle : ChartLabelStyle
    {
    }
}
