using Xamarin.Forms;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public partial class DeviceViewModel
    {
        /// <summary>
        /// Cover over the set-temperature area: transparent while the thermostat can be set,
        /// white while it is offline.
        /// </summary>
        private Color _setTempCover;

        /// <summary>
        /// Colour of the card's subtitle: RedOrange for a warning, BrownishGray otherwise.
        /// </summary>
        public Color SubtitleColor { get; set; }
    }
}
