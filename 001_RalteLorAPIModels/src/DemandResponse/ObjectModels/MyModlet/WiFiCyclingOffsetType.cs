namespace RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet
{
    /// <summary>
    /// Valid values for cycling offset types on a WiFi device.
    /// </summary>
    public enum WiFiCyclingOffsetType
    {
        /// <summary>
        /// Indicates that the offset should be base don set temperature.
        /// Value of '1' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        SetTemperature = 1,

        /// <summary>
        /// Indicates that the offset should be based on measured room temperature.
        /// Value of '2' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        MeasuredTemperature = 2
    }
}
