namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Convenience class to reference field constants.
    /// </summary>
    public static class WifiMessageStateFields
    {
        /// <summary>
        /// The latest version for the message type.
        /// </summary>
        public static string CurrentVersion { get { return "CurrentVersion"; } }

        /// <summary>
        /// Is the WiFi message currently being processed.
        /// </summary>
        public static string IsCurrentlyProcessing { get { return "IsCurrentlyProcessing"; } }

        /// <summary>
        /// The date/time of the request.
        /// </summary>
        public static string LastUpdatedTime { get { return "LastUpdatedTime"; } }

        /// <summary>
        /// The version number of the latest acknowledged message.
        /// </summary>
        public static string LatestAckedVersion { get { return "LatestAckedVersion"; } }

        /// <summary>
        /// The Id of a WifiMessageType.
        /// </summary>
        public static string MessageTypeId { get { return "MessageTypeId"; } }

        /// <summary>
        /// The MAC Address of a dongle or a WiFi modlet.
        /// </summary>
        public static string ModletMac{ get{ return "DongleMac"; } }
    }
}
