using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    /*
     * Need a custom picker so that we can style the underline for iOS and Android
     */
    public class CustomPicker : Picker
    {
        /// <summary>
        /// The body is empty, so the platform styling lives outside this class and keys off the
        /// type.
        /// </summary>
        public CustomPicker()
        {

        }
    }
}
