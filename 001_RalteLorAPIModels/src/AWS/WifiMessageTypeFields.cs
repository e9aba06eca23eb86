namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Convenience class to reference field constants.
    /// </summary>
    public static class WifiMessageTypeFields
    {
        /// <summary>
        /// Unique Id for the type of Wifi message.
        /// </summary>
        public static string Id { get { return "Id"; } }

        /// <summary>
        /// Simple name of the Wifi message type.  Must be unique.
        /// </summary>
        public static string Name { get { return "Name"; } }
    }
}
