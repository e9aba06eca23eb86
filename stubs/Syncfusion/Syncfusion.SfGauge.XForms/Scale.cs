// Stand-in for Syncfusion.SfGauge.XForms: Scale and its pointers, with MarkerPointer.Drag for the finger.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfGauge.XForms
{
    /// <summary>
    /// An arc of values from StartValue to EndValue, drawn from StartAngle over SweepAngle degrees, with Pointers.
    /// </summary>
    public class Scale : Layout<View>
    {
        public static readonly BindableProperty StartValueProperty = GaugeLayout.Create<Scale, double>(nameof(StartValue), 0.0);
        public static readonly BindableProperty EndValueProperty = GaugeLayout.Create<Scale, double>(nameof(EndValue), 100.0);
        public static readonly BindableProperty StartAngleProperty = GaugeLayout.Create<Scale, double>(nameof(StartAngle), 130.0);
        public static readonly BindableProperty SweepAngleProperty = GaugeLayout.Create<Scale, double>(nameof(SweepAngle), 280.0);
        public static readonly BindableProperty IntervalProperty = GaugeLayout.Create<Scale, double>(nameof(Interval), 10.0);
        public static readonly BindableProperty ShowTicksProperty = GaugeLayout.Create<Scale, bool>(nameof(ShowTicks), true);
        public static readonly BindableProperty ShowLabelsProperty = GaugeLayout.Create<Scale, bool>(nameof(ShowLabels), true);
        public static readonly BindableProperty RimColorProperty = GaugeLayout.Create<Scale, Color>(nameof(RimColor), Color.Default);
        public static readonly BindableProperty RadiusFactorProperty = GaugeLayout.Create<Scale, double>(nameof(RadiusFactor), 1.0);
        public static readonly BindableProperty RimThicknessProperty = GaugeLayout.Create<Scale, double>(nameof(RimThickness), 10.0);

        public Scale()
        {
            Pointers.CollectionChanged += (s, e) => GaugeLayout.SetChildren(this, Pointers);
        }

        public double StartValue { get => (double)GetValue(StartValueProperty); set => SetValue(StartValueProperty, value); }
        public double EndValue { get => (double)GetValue(EndValueProperty); set => SetValue(EndValueProperty, value); }
        public double StartAngle { get => (double)GetValue(StartAngleProperty); set => SetValue(StartAngleProperty, value); }
        public double SweepAngle { get => (double)GetValue(SweepAngleProperty); set => SetValue(SweepAngleProperty, value); }
        public double Interval { get => (double)GetValue(IntervalProperty); set => SetValue(IntervalProperty, value); }
        public bool ShowTicks { get => (bool)GetValue(ShowTicksProperty); set => SetValue(ShowTicksProperty, value); }
        public bool ShowLabels { get => (bool)GetValue(ShowLabelsProperty); set => SetValue(ShowLabelsProperty, value); }
        public Color RimColor { get => (Color)GetValue(RimColorProperty); set => SetValue(RimColorProperty, value); }
        public double RadiusFactor { get => (double)GetValue(RadiusFactorProperty); set => SetValue(RadiusFactorProperty, value); }
        public double RimThickness { get => (double)GetValue(RimThicknessProperty); set => SetValue(RimThicknessProperty, value); }

        public ObservableCollection<Pointer> Pointers { get; } = new ObservableCollection<Pointer>();

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Nothing is drawn, so the children are not placed.
        }
    }

    /// <summary>
    /// Base of the pointers: a Value on the scale, drawn at Offset (a fraction of the radius) in Color.
    /// </summary>
    public abstract class Pointer : View
    {
        public static readonly BindableProperty ValueProperty = GaugeLayout.Create<Pointer, double>(nameof(Value), 0.0);
        public static readonly BindableProperty OffsetProperty = GaugeLayout.Create<Pointer, double>(nameof(Offset), 1.0);
        public static readonly BindableProperty ColorProperty = GaugeLayout.Create<Pointer, Color>(nameof(Color), Color.Default);
        public static readonly BindableProperty EnableAnimationProperty = GaugeLayout.Create<Pointer, bool>(nameof(EnableAnimation), true);

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public double Offset { get => (double)GetValue(OffsetProperty); set => SetValue(OffsetProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
        public bool EnableAnimation { get => (bool)GetValue(EnableAnimationProperty); set => SetValue(EnableAnimationProperty, value); }
    }

    /// <summary>A band along the scale from RangeStart to Value.</summary>
    public class RangePointer : Pointer
    {
        public static readonly BindableProperty RangeStartProperty = GaugeLayout.Create<RangePointer, double>(nameof(RangeStart), 0.0);
        public static readonly BindableProperty ThicknessProperty = GaugeLayout.Create<RangePointer, double>(nameof(Thickness), 5.0);
        public static readonly BindableProperty RangeCapProperty = GaugeLayout.Create<RangePointer, RangeCap>(nameof(RangeCap), RangeCap.None);

        public double RangeStart { get => (double)GetValue(RangeStartProperty); set => SetValue(RangeStartProperty, value); }
        public double Thickness { get => (double)GetValue(ThicknessProperty); set => SetValue(ThicknessProperty, value); }
        public RangeCap RangeCap { get => (RangeCap)GetValue(RangeCapProperty); set => SetValue(RangeCapProperty, value); }
    }

    /// <summary>A marker shape at Value; with EnableDragging the user drags it along the scale.</summary>
    public class MarkerPointer : Pointer
    {
        public static readonly BindableProperty MarkerShapeProperty = GaugeLayout.Create<MarkerPointer, MarkerShape>(nameof(MarkerShape), MarkerShape.InvertedTriangle);
        public static readonly BindableProperty MarkerWidthProperty = GaugeLayout.Create<MarkerPointer, double>(nameof(MarkerWidth), 15.0);
        public static readonly BindableProperty MarkerHeightProperty = GaugeLayout.Create<MarkerPointer, double>(nameof(MarkerHeight), 15.0);
        public static readonly BindableProperty EnableDraggingProperty = GaugeLayout.Create<MarkerPointer, bool>(nameof(EnableDragging), false);

        public MarkerShape MarkerShape { get => (MarkerShape)GetValue(MarkerShapeProperty); set => SetValue(MarkerShapeProperty, value); }
        public double MarkerWidth { get => (double)GetValue(MarkerWidthProperty); set => SetValue(MarkerWidthProperty, value); }
        public double MarkerHeight { get => (double)GetValue(MarkerHeightProperty); set => SetValue(MarkerHeightProperty, value); }
        public bool EnableDragging { get => (bool)GetValue(EnableDraggingProperty); set => SetValue(EnableDraggingProperty, value); }

        /// <summary>
        /// Stand-in only: what the phone's touch calls when the user drags the marker to value. Does nothing unless
        /// EnableDragging; the value is kept within the scale's StartValue..EndValue.
        /// </summary>
        public void Drag(double value)
        {
            if (!EnableDragging)
            {
                return;
            }

            if (Parent is Scale scale)
            {
                // Clamps to the scale's range whichever end is larger: with StartValue 0 and
                // EndValue 100, Drag(130) gives 100, and with StartValue 100 and EndValue 0,
                // Drag(-5) gives 0. Parent is the Scale once the pointer is in its Pointers, since
                // the scale makes its pointers its Children; a pointer outside any scale takes the
                // value unclamped.
                value = Math.Max(Math.Min(scale.StartValue, scale.EndValue), Math.Min(Math.Max(scale.StartValue, scale.EndValue), value));
            }

            Value = value;
        }
    }

    /// <summary>Shapes of a marker pointer.</summary>
    public enum MarkerShape
    {
        InvertedTriangle,
        Circle
    }

    /// <summary>Which ends of a range pointer are rounded.</summary>
    public enum RangeCap
    {
        None,
        Start,
        End,
        Both
    }

    // Shared by the gauge's types: property creation and children replacement.
    internal static class GaugeLayout
    {
        internal static BindableProperty Create<TOwner, T>(string name, T defaultValue) =>
            BindableProperty.Create(name, typeof(T), typeof(TOwner), defaultValue);

        internal static void SetChildren(Layout<View> layout, IEnumerable<View> children)
        {
            layout.Children.Clear();
            foreach (var child in children)
            {
                if (child != null)
                {
                    layout.Children.Add(child);
                }
            }
        }
    }
}
