using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Represents a row in the Reading Periodic table.
    /// </summary>
    public class Reading : IReading
    {
        /// <summary>
        /// Position of the channel in the device.
        /// </summary>
        public int ChannelPosition;

        /// <summary>
        /// Date/time of when the reading was uploaded to the service.
        /// </summary>
        public DateTime ClientCreatedAt;

        /// <summary>
        /// Date/time of when the reading was uploaded to the service.
        /// </summary>
        public DateTime CreatedAt;

        /// <summary>
        /// User's open connection end date/time converted to epoch.
        /// </summary>
        public int EpochSeconds;

        /// <summary>
        /// Measurement interval.
        /// </summary>
        public int Interval;

        /// <summary>
        /// Mac address of the modlet/remote.
        /// </summary>
        public string MacAddress;

        /// <summary>
        /// Recorded power.
        /// </summary>
        public double Power;

        /// <summary>
        /// Running count of readings.  Range is 0000-9999.  Wraps around 
        /// after 9999.
        /// </summary>
        public int RunningN;

        /// <summary>
        /// Running sum of historical readings.  Maximum is 9999999999.9.
        /// </summary>
        public double RunningSum;

        /// <summary>
        /// How long the modlet/remote has been reading data. 
        /// </summary>
        public int TimeCovered;
    }

    /// <summary>
    /// Expose the ability to compare two readings for equality.
    /// Allows for readings to logically be put in a Set, which
    /// excludes duplicates.
    /// </summary>
    public class ReadingEqualityComparer : IEqualityComparer<Reading>
    {
        /// <summary>
        /// Determines if reading 1 is logically equal to reading 2.
        /// Checks combination of Mac Address, EpochSeconds, Position.
        /// </summary>
        /// <param name="r1">First reading.</param>
        /// <param name="r2">Second reading.</param>
        /// <returns></returns>
        public bool Equals(Reading r1, Reading r2)
        {
            // Handle nulls.
            // --------------
            if (r1 == null && r2 == null) { return true; }
            // Reached only when exactly one side is null, because two nulls already returned true
            // above. A null and a non-null reading are never equal.
            if (r1 == null || r2 == null) { return false; }

            // Compare unique combination of MAC Address, epoch & position.
            // ------------------------------------------------------------
            if ((r1.MacAddress == r2.MacAddress) && 
                (r1.EpochSeconds == r2.EpochSeconds) &&
                (r1.ChannelPosition == r2.ChannelPosition))
            {
                // Power, Interval, timestamps and running totals are ignored. Two rows for the
                // same MAC, epoch and channel count as one, so a HashSet keeps whichever was added
                // first.
                return true;
            }

            // Not equal.
            // ----------
            return false;
        }

        /// <summary>
        /// Returns a hash code for this object.
        /// </summary>
        /// <param name="r">Reading</param>
        /// <returns>Hash code.</returns>
        public int GetHashCode(Reading r)
        {
            // The hash uses the same three fields as Equals, so equal readings always hash alike.
            // The "_" separator keeps epoch 1 with channel 23 ("1_23") apart from epoch 12 with
            // channel 3 ("12_3"). A null reading throws here, while a null MacAddress just adds
            // nothing to the string.
            string obj = r.MacAddress + "_" + r.EpochSeconds.ToString() + "_" + r.ChannelPosition.ToString();
            return obj.GetHashCode();
        }
    }

    /// <summary>
    /// Compares two readings by epoch.
    /// </summary>
    public class ReadingComparer : IComparer<Reading>
    {
        /// <summary>
        /// Compare two readings' epoch values to determine ascending order.
        /// </summary>
        /// <param name="r">Left operand.</param>
        /// <param name="s">Right operand.</param>
        /// <returns>Less than 0 id x is less than y, 0 if equal, greater than 0 if y is less than x.</returns>
        public int Compare(Reading r, Reading s)
        {
            // Ordering looks at the epoch alone. Readings from different MACs or channels with the
            // same epoch compare as 0, and List.Sort does not keep their order. A null operand
            // throws.
            if (r.EpochSeconds == s.EpochSeconds)
            {
                return 0;
            }

            // An explicit comparison is used instead of returning r - s, which could overflow for
            // epochs far apart and give the wrong sign.
            if (r.EpochSeconds < s.EpochSeconds)
            {
                return -1;
            }

            return 1;
        }
    }
}
