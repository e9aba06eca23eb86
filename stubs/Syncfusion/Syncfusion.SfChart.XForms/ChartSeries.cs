// Stand-in for Syncfusion.SfChart.XForms: the series (with Points() for a text screen) and the data marker.

using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    /// <summary>
    /// Base of the chart series: each item of ItemsSource is a point, x read through XBindingPath and y through
    /// YBindingPath. Label is the series' legend text.
    /// </summary>
    public abstract class ChartSeries : View
    {
        public static readonly BindableProperty ItemsSourceProperty = ChartProperty.Create<ChartSeries, IEnumerable>(nameof(ItemsSource), null);
        public static readonly BindableProperty XBindingPathProperty = ChartProperty.Create<ChartSeries, string>(nameof(XBindingPath), null);
        public static readonly BindableProperty YBindingPathProperty = ChartProperty.Create<ChartSeries, string>(nameof(YBindingPath), null);
        public static readonly BindableProperty ColorProperty = ChartProperty.Create<ChartSeries, Color>(nameof(Color), Color.Default);
        public static readonly BindableProperty LabelProperty = ChartProperty.Create<ChartSeries, string>(nameof(Label), null);
        public static readonly BindableProperty DataMarkerProperty = ChartProperty.Create<ChartSeries, ChartDataMarker>(nameof(DataMarker), null);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string XBindingPath { get => (string)GetValue(XBindingPathProperty); set => SetValue(XBindingPathProperty, value); }
        public string YBindingPath { get => (string)GetValue(YBindingPathProperty); set => SetValue(YBindingPathProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
        public ChartDataMarker DataMarker { get => (ChartDataMarker)GetValue(DataMarkerProperty); set => SetValue(DataMarkerProperty, value); }

        /// <summary>
        /// Stand-in only, for a text screen: the points, read from each item through the binding paths (a path may
        /// be dotted; a missing property reads as null).
        /// </summary>
        public IEnumerable<(object x, object y)> Points()
        {
            foreach (var item in ItemsSource ?? new object[0])
            {
                yield return (Read(item, XBindingPath), Read(item, YBindingPath));
            }
        }

        private static object Read(object item, string path)
        {
            foreach (var name in (path ?? string.Empty).Split('.'))
            {
                item = item?.GetType().GetProperty(name)?.GetValue(item);
            }

            return item;
        }
    }

    /// <summary>A filled area under a line through the points.</summary>
    public class AreaSeries : ChartSeries
    {
        public static readonly BindableProperty StrokeColorProperty = ChartProperty.Create<AreaSeries, Color>(nameof(StrokeColor), Color.Default);
        public static readonly BindableProperty StrokeWidthProperty = ChartProperty.Create<AreaSeries, double>(nameof(StrokeWidth), 0.0);

        public Color StrokeColor { get => (Color)GetValue(StrokeColorProperty); set => SetValue(StrokeColorProperty, value); }
        public double StrokeWidth { get => (double)GetValue(StrokeWidthProperty); set => SetValue(StrokeWidthProperty, value); }
    }

    /// <summary>One column per point.</summary>
    public class ColumnSeries : ChartSeries
    {
    }

    /// <summary>Columns stacked on those of the series added before it.</summary>
    public class StackingColumnSeries : ChartSeries
    {
    }

    /// <summary>How a series marks and labels its points.</summary>
    public class ChartDataMarker : BindableObject
    {
        public static readonly BindableProperty ShowLabelProperty = ChartProperty.Create<ChartDataMarker, bool>(nameof(ShowLabel), true);
        public static readonly BindableProperty ShowMarkerProperty = ChartProperty.Create<ChartDataMarker, bool>(nameof(ShowMarker), false);
        public static readonly BindableProperty MarkerColorProperty = ChartProperty.Create<ChartDataMarker, Color>(nameof(MarkerColor), Color.Default);
        public static readonly BindableProperty MarkerBorderColorProperty = ChartProperty.Create<ChartDataMarker, Color>(nameof(MarkerBorderColor), Color.Default);
        public static readonly BindableProperty MarkerTypeProperty = ChartProperty.Create<ChartDataMarker, DataMarkerType>(nameof(MarkerType), DataMarkerType.Ellipse);

        public bool ShowLabel { get => (bool)GetValue(ShowLabelProperty); set => SetValue(ShowLabelProperty, value); }
        public bool ShowMarker { get => (bool)GetValue(ShowMarkerProperty); set => SetValue(ShowMarkerProperty, value); }
        public Color MarkerColor { get => (Color)GetValue(MarkerColorProperty); set => SetValue(MarkerColorProperty, value); }
        public Color MarkerBorderColor { get => (Color)GetValue(MarkerBorderColorProperty); set => SetValue(MarkerBorderColorProperty, value); }
        public DataMarkerType MarkerType { get => (DataMarkerType)GetValue(MarkerTypeProperty); set => SetValue(MarkerTypeProperty, value); }
    }

    /// <summary>Shapes of a data marker.</summary>
    public enum DataMarkerType
    {
        Ellipse,
        Rectangle
    }
}
