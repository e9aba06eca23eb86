/*
 * Backs a XAML-defined content view, compiled at build time, that only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading.Svg.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoaderControl : ContentView
	{
		public LoaderControl ()
		{
			InitializeComponent ();
		}
	}
}
