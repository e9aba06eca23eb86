using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    /*
     * Need a custom ListView so that we can override styling on Android as a bug doesn't allow scrolling by default
     */
    public class CustomListView : ListView
    {
        /// <summary>
        /// RecycleElement reuses cells while scrolling, so cell content must come from bindings.
        /// </summary>
        public CustomListView() : base(ListViewCachingStrategy.RecycleElement)
        {

        }
    }
}
