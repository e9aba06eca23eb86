// Stand-in for FFImageLoading.Svg.Forms: SvgCachedImage keeps its Source and Aspect; nothing is loaded or drawn.

using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    /// <summary>
    /// An image view for SVG and GIF sources. Source is a Xamarin.Forms ImageSource, so a string (a file name or a
    /// "resource://" address) converts to it, in XAML and in code.
    /// </summary>
    public class SvgCachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(SvgCachedImage), null);

        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(SvgCachedImage), Aspect.AspectFit);

        /// <summary>What the image shows.</summary>
        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }

        /// <summary>How the image fills its area.</summary>
        public Aspect Aspect { get => (Aspect)GetValue(AspectProperty); set => SetValue(AspectProperty, value); }
    }
}
