using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers
{
    /*
     * Need a custom Frame so that we can style its shadow for iOS and Android
     */
    public class ShadowFrameView : Frame
    {
        /// <summary>
        /// The body is empty, so the shadow styling lives outside this class and keys off the type.
        /// </summary>
        public ShadowFrameView()
        {

        }
    }
}
