namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Properties in the User record.
    /// </summary>
    public static class UserFields
    {
        /// <summary>
        /// The devices of the user.
        /// </summary>
        public static string Devices { get { return "Devices"; } }

        /// <summary>
        /// The email of the user.
        /// </summary>
        public static string Email { get { return "Email"; } }

        /// <summary>
        /// The first name of the user.
        /// </summary>
        public static string FirstName { get { return "FirstName"; } }

        /// <summary>
        /// The last name of the user.
        /// </summary>
        public static string LastName { get { return "LastName"; } }

        /// <summary>
        /// The last update date/time of the user's data.
        /// </summary>
        public static string LastUpdatedAt { get { return "LastUpdatedAt"; } }

        /// <summary>
        /// MyModlet database connection string.
        /// </summary>
        public static string MyModletConnectionString { get { return "MyModletConnectionString"; } }

        /// <summary>
        /// The registration key of the user.
        /// </summary>
        public static string RegKey { get { return "RegKey"; } }

        /// <summary>
        /// The identifier of the user.
        /// </summary>
        public static string UserId { get { return "UserId"; } }
    }
}
