using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Represents a user in the DashboardStats table.
    /// </summary>
    public class User
    {
        /// <summary>
        /// List of devices currently seen for the user.
        /// </summary>
        public List<Device> Devices { get; set; }

        /// <summary>
        /// Email.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// First name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Last date/time that the user's data was updated.
        /// </summary>
        public DateTime LastUpdatedAt { get; set; }

        /// <summary>
        /// Connection string to the user's MyModlet database.
        /// </summary>
        public string MyModletConnectionString { get; set; }

        /// <summary>
        /// User's registration key.
        /// </summary>
        public string RegKey { get; set; }

        /// <summary>
        /// User's identifier.
        /// </summary>
        public int UserId { get; set; }
    }
}
