using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    /*
     * Need a custom Entry so that we can style the underline for iOS and Android
     */
    public class CustomEntry : Entry
    {
        /// <summary>
        /// The body is empty, so the platform styling lives outside this class and keys off the
        /// type.
        /// </summary>
        public CustomEntry()
        {

        }
    }
}
