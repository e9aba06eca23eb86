using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    /*
     * Need a custom Switch Mini so that we can style the switch for iOS and Android which isn't supported by the xaml
     */
    public class CustomSwitchMini : Switch
    {
        /// <summary>
        /// A separate type from CustomSwitch so the small switch can be styled on its own.
        /// </summary>
        public CustomSwitchMini()
        {

        }
    }
}
