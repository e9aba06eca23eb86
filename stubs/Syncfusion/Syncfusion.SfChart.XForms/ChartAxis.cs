// Stand-in for Syncfusion.SfChart.XForms: the axes and axis labels.

using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    /// <summary>Base of the chart axes: the chart's PrimaryAxis (x values) or SecondaryAxis (y values).</summary>
    public abstract class ChartAxis : View
    {
        public static readonly BindableProperty LabelStyleProperty = BindableProperty.Create(nameof(LabelStyle),
            typeof(ChartAxisLabelStyle), typeof(ChartAxis), null, defaultValueCreator: b => new ChartAxisLabelStyle());
        public static readonly BindableProperty OpposedPositionProperty = ChartProperty.Create<ChartAxis, bool>(nameof(OpposedPosition), false);
        public static readonly BindableProperty IsInversedProperty = ChartProperty.Create<ChartAxis, bool>(nameof(IsInversed), false);
        public static readonly BindableProperty PlotOffsetProperty = ChartProperty.Create<ChartAxis, double>(nameof(PlotOffset), 0.0);

        public ChartAxisLabelStyle LabelStyle { get => (ChartAxisLabelStyle)GetValue(LabelStyleProperty); set => SetValue(LabelStyleProperty, value); }
        public bool OpposedPosition { get => (bool)GetValue(OpposedPositionProperty); set => SetValue(OpposedPositionProperty, value); }
        public bool IsInversed { get => (bool)GetValue(IsInversedProperty); set => SetValue(IsInversedProperty, value); }
        public double PlotOffset { get => (double)GetValue(PlotOffsetProperty); set => SetValue(PlotOffsetProperty, value); }

        /// <summary>The labels the axis shows, as made by the last OnCreateLabels.</summary>
        public ObservableCollection<ChartAxisLabel> VisibleLabels { get; } = new ObservableCollection<ChartAxisLabel>();

        internal void CreateLabels() => OnCreateLabels();

        /// <summary>Makes VisibleLabels again; the base clears them.</summary>
        protected virtual void OnCreateLabels()
        {
            // In the library the base computes VisibleLabels from the axis range, and an override
            // usually calls it first and then edits the labels; this stub's base only clears them,
            // so after each SfChart rebuild they stay empty unless a subclass adds its own.
            VisibleLabels.Clear();
        }
    }

    /// <summary>An axis of categories.</summary>
    public class CategoryAxis : ChartAxis
    {
        public static readonly BindableProperty LabelPlacementProperty = ChartProperty.Create<CategoryAxis, LabelPlacement>(nameof(LabelPlacement), LabelPlacement.OnTicks);

        public LabelPlacement LabelPlacement { get => (LabelPlacement)GetValue(LabelPlacementProperty); set => SetValue(LabelPlacementProperty, value); }
    }

    /// <summary>A numeric axis; a Minimum, Maximum or Interval left null is taken from the data.</summary>
    public class NumericalAxis : ChartAxis
    {
        public static readonly BindableProperty MinimumProperty = ChartProperty.Create<NumericalAxis, double?>(nameof(Minimum), null);
        public static readonly BindableProperty MaximumProperty = ChartProperty.Create<NumericalAxis, double?>(nameof(Maximum), null);
        public static readonly BindableProperty IntervalProperty = ChartProperty.Create<NumericalAxis, double?>(nameof(Interval), null);
        public static readonly BindableProperty ShowMinorGridLinesProperty = ChartProperty.Create<NumericalAxis, bool>(nameof(ShowMinorGridLines), true);
        public static readonly BindableProperty MinorTicksPerIntervalProperty = ChartProperty.Create<NumericalAxis, int>(nameof(MinorTicksPerInterval), 0);
        public static readonly BindableProperty RangePaddingProperty = ChartProperty.Create<NumericalAxis, NumericalPadding>(nameof(RangePadding), NumericalPadding.Auto);

        public double? Minimum { get => (double?)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public double? Maximum { get => (double?)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        public double? Interval { get => (double?)GetValue(IntervalProperty); set => SetValue(IntervalProperty, value); }
        public bool ShowMinorGridLines { get => (bool)GetValue(ShowMinorGridLinesProperty); set => SetValue(ShowMinorGridLinesProperty, value); }
        public int MinorTicksPerInterval { get => (int)GetValue(MinorTicksPerIntervalProperty); set => SetValue(MinorTicksPerIntervalProperty, value); }
        public NumericalPadding RangePadding { get => (NumericalPadding)GetValue(RangePaddingProperty); set => SetValue(RangePaddingProperty, value); }
    }

    /// <summary>An axis of dates, written with LabelStyle.LabelFormat.</summary>
    public class DateTimeAxis : ChartAxis
    {
        public static readonly BindableProperty RangePaddingProperty = ChartProperty.Create<DateTimeAxis, DateTimeRangePadding>(nameof(RangePadding), DateTimeRangePadding.Auto);

        public DateTimeRangePadding RangePadding { get => (DateTimeRangePadding)GetValue(RangePaddingProperty); set => SetValue(RangePaddingProperty, value); }
    }

    /// <summary>One axis label: its position on the axis and its text.</summary>
    public class ChartAxisLabel
    {
        public ChartAxisLabel(double position, string labelContent)
        {
            Position = position;
            LabelContent = labelContent;
        }

        public double Position { get; set; }
        public string LabelContent { get; set; }
    }

    // Creates the bindable properties of the chart's types.
    internal static class ChartProperty
    {
        internal static BindableProperty Create<TOwner, T>(string name, T value, BindableProperty.BindingPropertyChangedDelegate changed = null) =>
            BindableProperty.Create(name, typeof(T), typeof(TOwner), value, propertyChanged: changed);
    }

    /// <summary>Where category labels sit.</summary>
    public enum LabelPlacement
    {
        OnTicks,
        BetweenTicks
    }

    /// <summary>How a numeric axis pads its range.</summary>
    public enum NumericalPadding
    {
        Auto,
        None,
        Round
    }

    /// <summary>How a date axis pads its range.</summary>
    public enum DateTimeRangePadding
    {
        Auto,
        None,
        Round
    }
}
