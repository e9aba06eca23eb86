namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Convenience class to reference field names.
    /// </summary>
    public static class WifiConnectionStateFields
    {
        /// <summary>
        /// Indicates if a WiFi Modlet is connected.
        /// </summary>
        public static string IsConnected { get { return "IsConnected"; } }

        /// <summary>
        /// The date/time the WiFi Modlet last reported connectivity.
        /// </summary>
        public static string LastUpdatedTime { get { return "LastUpdatedTime"; } }

        /// <summary>
        /// The MAC Address of a dongle.
        /// </summary>
        public static string ModletMac { get { return "ModletMac"; } }
    }
}
