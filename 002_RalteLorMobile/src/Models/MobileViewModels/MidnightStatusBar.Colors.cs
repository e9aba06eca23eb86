using Xamarin.Forms;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public partial class MidnightStatusBar
    {
        /// <summary>
        /// Apple when the device is on at midnight, Silver when off (SetStatusBar).
        /// </summary>
        private Color _backgroundColor;

        /// <summary>
        /// White when on, BrownishGray when off (SetStatusBar).
        /// </summary>
        private Color _textColor;
    }
}
