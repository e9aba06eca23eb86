namespace RalteLor.API.Models.DemandResponse.Common
{
    /// <summary>
    /// Represents the valid load types for DR.  Used for enum vs string
    /// constants that have been known to cause mistakes.
    /// </summary>
    public enum DRLoadTypes
    {
        /// <summary>
        /// Indicates a WiFi based 'SmartAC' DR device.
        /// </summary>
        SmartAC,

        /// <summary>
        /// Indicates a cloud connected 'GE' DR device.
        /// </summary>
        GE,

        /// <summary>
        /// Indicates a cloud connected 'LGE' DR device.
        /// </summary>
        LGE,

        /// <summary>
        /// Indicates a cloud connected 'Sytavio' DR device.
        /// </summary>
        Sytavio,

        /// <summary>
        /// Indicates a dongle based 'SmartAC' DR device.
        /// </summary>
        SmartAcZipCode,

        /// <summary>
        /// Indicates a third-party 'Ecobee' DR device.
        /// </summary>
        Ecobee,

        /// <summary>
        /// Indicates a third-party 'CalAmp' dongle based DR device.
        /// </summary>
        CalAmp,

        /// <summary>
        /// Indicates a third-party 'Dalbera' DR device.
        /// </summary>
        Dalbera,

        /// <summary>
        /// Indicates a third-party 'Toshiba' dongle based DR device.
        /// </summary>
        Toshiba,

        /// <summary>
        /// Indicates a 'Arctic King' WiFi based DR device.
        /// </summary>
        ArcticKing
    }
}
