namespace RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet
{
    /// <summary>
    /// Valid values for DR event types on a ZigBee device.
    /// </summary>
    public enum ZigbeeDREventType
    {
        /// <summary>
        /// Indicates a temperature increment.
        /// Value of '1' as defined in the Device Protocol for ZigBee devices.
        /// </summary>
        TemperatureIncrement = 1,

        /// <summary>
        /// Indicates a temperature set point.
        /// Value of '2' as defined in the Device Protocol for ZigBee devices.
        /// </summary>
        TemperatureSet = 2
    }
}
