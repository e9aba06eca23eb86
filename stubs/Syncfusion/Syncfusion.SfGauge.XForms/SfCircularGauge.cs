// Stand-in for Syncfusion.SfGauge.XForms: SfCircularGauge and GaugeAnnotation. Nothing is drawn.

using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfGauge.XForms
{
    /// <summary>
    /// A round gauge: Annotations (views placed around it) and Scales (with their pointers). Nothing is drawn.
    /// </summary>
    public class SfCircularGauge : Layout<View>
    {
        public SfCircularGauge()
        {
            Annotations.CollectionChanged += (s, e) => Rebuild();
            Scales.CollectionChanged += (s, e) => Rebuild();
        }

        public ObservableCollection<GaugeAnnotation> Annotations { get; } = new ObservableCollection<GaugeAnnotation>();

        public ObservableCollection<Scale> Scales { get; } = new ObservableCollection<Scale>();

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Nothing is drawn, so the children are not placed.
        }

        private void Rebuild()
        {
            GaugeLayout.SetChildren(this, Annotations.Cast<View>().Concat(Scales));
        }
    }

    /// <summary>
    /// A view placed on the gauge at Angle (degrees) and Offset (a fraction of the radius from the centre).
    /// </summary>
    public class GaugeAnnotation : Layout<View>
    {
        public static readonly BindableProperty ViewProperty =
            BindableProperty.Create(nameof(View), typeof(View), typeof(GaugeAnnotation), null,
                propertyChanged: (b, o, n) => GaugeLayout.SetChildren((GaugeAnnotation)b, new[] { (View)n }));

        public static readonly BindableProperty OffsetProperty = GaugeLayout.Create<GaugeAnnotation, double>(nameof(Offset), 0.0);
        public static readonly BindableProperty AngleProperty = GaugeLayout.Create<GaugeAnnotation, double>(nameof(Angle), 0.0);

        public View View { get => (View)GetValue(ViewProperty); set => SetValue(ViewProperty, value); }
        public double Offset { get => (double)GetValue(OffsetProperty); set => SetValue(OffsetProperty, value); }
        public double Angle { get => (double)GetValue(AngleProperty); set => SetValue(AngleProperty, value); }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Nothing is drawn, so the children are not placed.
        }
    }
}
