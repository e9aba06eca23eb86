namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Property names of the UserStats table.
    /// </summary>
    public static class UserStatsFields
    {
        /// <summary>
        /// Accessor to the AvgBaselineUsage variable.
        /// </summary>
        public static string AvgBaselineUsage { get { return "AvgBaselineUsage"; } }

        /// <summary>
        /// Accessor to the Email variable.
        /// </summary>
        public static string Email { get { return "Email"; } }

        /// <summary>
        /// Accessor to the Epoch variable.
        /// </summary>
        public static string Epoch { get { return "Epoch"; } }

        /// <summary>
        /// Accessor to the FirstName variable.
        /// </summary>
        public static string FirstName { get { return "FirstName"; } }

        /// <summary>
        /// Accessor to the LastName variable.
        /// </summary>
        public static string LastName { get { return "LastName"; } }

        /// <summary>
        /// Accessor to the RegKeyUserID variable.
        /// </summary>
        public static string RegKeyUserIDEpoch { get { return "RegKeyUserIDEpoch"; } }

        /// <summary>
        /// Accessor to the WeeklyUsageKWH variable.
        /// </summary>
        public static string WeeklyUsageKWH { get { return "WeeklyUsage"; } }
    }
}
