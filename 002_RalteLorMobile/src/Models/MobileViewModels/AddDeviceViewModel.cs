/*
 * Holds one device entry's name, type, brand, model, id and a checked flag as settable properties,
 * with no validation or change notification.
 */
namespace RalteLor.Mobile.Models.MobileViewModels
{
	public class AddDeviceViewModel
	{
        #region Properties

        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public bool IsChecked { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public int DeviceId { get; set; }

        #endregion

        #region Constructor

        public AddDeviceViewModel() { }
        /// <summary>
        /// Copies each argument into the same-named property; the empty constructor instead leaves
        /// the strings null, IsChecked false and DeviceId 0.
        /// </summary>
        public AddDeviceViewModel(string deviceName, string deviceType, bool isChecked, string brand, string model, int deviceId)
        {
            DeviceName = deviceName;
            DeviceType = deviceType;
            IsChecked = isChecked;
            Brand = brand;
            Model = model;
            DeviceId = deviceId;
        }
        #endregion
    }
}
