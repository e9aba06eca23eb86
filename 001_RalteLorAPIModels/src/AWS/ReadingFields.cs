namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Names of properties in Reading class.
    /// Used for properties types to enable case sensitive search.
    /// </summary>
    public static class ReadingFields
    {
        /// <summary>
        /// Accessor to the ClientCreatedAt variable.
        /// </summary>
        public static string ClientCreatedAt { get { return "ClientCreatedAt"; } }
        /// <summary>
        /// Accessor to the CreatedAt variable.
        /// </summary>
        public static string CreatedAt { get { return "CreatedAt"; } }
        /// <summary>
        /// Accessor to the EpochSeconds variable.
        /// </summary>
        public static string EpochSeconds { get { return "Epoch"; } }
        /// <summary>
        /// Accessor to the MacChannelEpoch variable.
        /// </summary>
        public static string MacChannelEpoch { get { return "MacPosEpoch"; } }
        /// <summary>
        /// Accessor to the Power variable.
        /// </summary>
        public static string Power { get { return "Power"; } }
        /// <summary>
        /// Accessor to the RunningN variable.
        /// </summary>
        public static string RunningN { get { return "RunningN"; } }
        /// <summary>
        /// Accessor to the RunningSum variable.
        /// </summary>
        public static string RunningSum { get { return "RunningSum"; } }
        /// <summary>
        /// Accessor to the TimeCovered variable.
        /// </summary>
        public static string TimeCovered { get { return "TimeCovered"; } }
    }
}
