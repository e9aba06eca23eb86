using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    /*
     * Need a custom Switch so that we can style the switch for iOS and Android which isn't supported by the xaml
     */
    public class CustomSwitch : Switch
    {
        /// <summary>
        /// The body is empty, so the platform styling lives outside this class and keys off the
        /// type.
        /// </summary>
        public CustomSwitch()
        {

        }
    }
}
