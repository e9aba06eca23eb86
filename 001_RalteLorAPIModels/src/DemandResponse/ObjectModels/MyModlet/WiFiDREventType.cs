namespace RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet
{
    /// <summary>
    /// Valid values for DR event types on a WiFi device.
    /// Internally these are different than ZigBee devices.
    /// </summary>
    public enum WiFiDREventType
    {
        /// <summary>
        /// Indicates a temperature increment.
        /// Value of '1' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        TemperatureIncrement = 1,

        /// <summary>
        /// Indicates a temperature set point.
        /// Value of '2' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        TemperatureSet = 2,

        /// <summary>
        /// Indicates cycling plus a temperature set point.
        /// Value of '3' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingPlusSetTemperature = 3,

        /// <summary>
        /// Indicates cycling plus a temperature set point.
        /// Value of '4' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt20RandomPlusSetTemperature = 4,

        /// <summary>
        /// Indicates cycling plus a temperature set point.
        /// Value of '5' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt40RandomPlusSetTemperature = 5,

        /// <summary>
        /// Indicates cycling plus a temperature set point.
        /// Value of '6' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt60RandomPlusSetTemperature = 6,

        /// <summary>
        /// Indicates cycling plus a temperature set point.
        /// Value of '7' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt80RandomPlusSetTemperature = 7,

        /// <summary>
        /// Indicates cycling plus a temperature set point based on room temp.
        /// Value of '8' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingPlusMeasuredTemperature = 8,

        /// <summary>
        /// Indicates cycling plus a temperature set point based on room temp.
        /// Value of '9' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt20RandomPlusMeasuredTemperature = 9,

        /// <summary>
        /// Indicates cycling plus a temperature set point based on room temp.
        /// Value of '10' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt40RandomPlusMeasuredTemperature = 10,

        /// <summary>
        /// Indicates cycling plus a temperature set point based on room temp.
        /// Value of '11' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt60RandomPlusMeasuredTemperature = 11,

        /// <summary>
        /// Indicates cycling plus a temperature set point based on room temp.
        /// Value of '12' as defined in the Device Protocol for WiFi devices.
        /// </summary>
        CyclingAt80RandomPlusMeasuredTemperature = 12
    }
}
