using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Represents a row in the User Stats table.
    /// </summary>
    public class UserStats : IUserStats
    {
        /// <summary>
        /// Average baseline usage.
        /// </summary>
        public float AvgBaselineUsage;

        /// <summary>
        /// Email address of the user.
        /// </summary>
        public string Email;

        /// <summary>
        /// Timestamp in epoch seconds.
        /// </summary>
        public int Epoch;

        /// <summary>
        /// First name of the user.
        /// </summary>
        public string FirstName;

        /// <summary>
        /// Last name of the user.
        /// </summary>
        public string LastName;

        /// <summary>
        /// The user's registration key.
        /// </summary>
        public string RegKey;

        /// <summary>
        /// User ID.
        /// </summary>
        public int UserID;

        /// <summary>
        /// Usage kWh for the week.
        /// </summary>
        public int WeeklyUsageKWH;
    }

    /// <summary>
    /// Expose the ability to compare two user stats for equality.
    /// Allows for userstatses to logically be put in a Set, which
    /// excludes duplicates.
    /// </summary>
    public class UserStatsEqualityComparer : IEqualityComparer<UserStats>
    {
        /// <summary>
        /// Determines if userStats 1 is logically equal to userStats 2.
        /// </summary>
        /// <param name="us1">First userStats.</param>
        /// <param name="us2">Second userStats.</param>
        /// <returns></returns>
        public bool Equals(UserStats us1, UserStats us2)
        {
            // Handle nulls.
            // --------------
            if (us1 == null && us2 == null) { return true; }
            // Reached only when exactly one side is null. Null and non-null stats are never equal.
            if (us1 == null || us2 == null) { return false; }

            // Compare unique combination.
            // ------------------------------------------------------------
            if ((us1.RegKey == us2.RegKey) && 
                (us1.UserID == us2.UserID) &&
                (us1.Epoch == us2.Epoch))
            {
                // The identity is RegKey, UserID and Epoch. Usage and name fields are ignored, so
                // a second stats row for the same key is treated as a duplicate in a set.
                return true;
            }

            // Not equal.
            // ----------
            return false;
        }

        /// <summary>
        /// Returns a hash code for this object.
        /// </summary>
        /// <param name="us">User stats.</param>
        /// <returns>Hash code.</returns>
        public int GetHashCode(UserStats us)
        {
            // The hash uses the same fields as Equals, joined with "_" so that user 1 at epoch 23
            // does not read the same as user 12 at epoch 3. A null RegKey adds nothing; a null
            // stats object throws.
            string obj = us.RegKey + "_" + us.UserID.ToString() + "_" + us.Epoch.ToString();
            return obj.GetHashCode();
        }
    }

    /// <summary>
    /// Compares two user stats by epoch.
    /// </summary>
    public class UserStatsComparer : IComparer<UserStats>
    {
        /// <summary>
        /// Compare two UserStatss's epoch values to determine ascending order.
        /// </summary>
        /// <param name="us1">Left operand.</param>
        /// <param name="us2">Right operand.</param>
        /// <returns>Less than 0 id x is less than y, 0 if equal, greater than 0 if y is less than x.</returns>
        public int Compare(UserStats us1, UserStats us2)
        {
            // Sorting is by Epoch only. Stats for different users with the same epoch compare as
            // 0, and their relative order is not kept.
            if (us1.Epoch == us2.Epoch)
            {
                return 0;
            }

            if (us1.Epoch < us2.Epoch)
            {
                return -1;
            }

            return 1;
        }
    }
}
