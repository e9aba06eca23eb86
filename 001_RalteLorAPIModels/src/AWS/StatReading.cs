/*
 * A per-channel power reading with the running values RunningN, RunningSum, RunningM2 and
 * RunningM3, plus creation times, interval and covered time. StatReadingFields gives stored names,
 * mapping EpochSeconds to "Epoch" and the composite MacChannelEpoch to "MacPosEpoch". Equality
 * treats MAC, channel and epoch as the identity, and ordering is by epoch alone.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class StatReadingFields
    {
        public static string ClientCreatedAt { get => "ClientCreatedAt"; }
        public static string CreatedAt { get => "CreatedAt"; }
        public static string EpochSeconds { get => "Epoch"; }
        public static string MacChannelEpoch { get => "MacPosEpoch"; }
        public static string Power { get => "Power"; }
        public static string RunningN { get => "RunningN"; }
        public static string RunningSum { get => "RunningSum"; }
        /// <summary>
        /// The returned value is "RunningM2"; callers reach it through the member name exactly as
        /// spelled here.
        /// </summary>
        public static string RunnningM2 { get => "RunningM2"; }
        public static string RunningM3 { get => "RunningM3"; }
        public static string TimeCovered { get => "TimeCovered"; }
        
    }

    public class StatReading : IStatReading
    {
        public string MacAddress;
        public int ChannelPosition;
        public int EpochSeconds;
        public double Power;        
        public DateTime ClientCreatedAt;
        public DateTime CreatedAt;
        /// <summary>
        /// Interval has no name in StatReadingFields, and neither do MacAddress or ChannelPosition
        /// on their own.
        /// </summary>
        public int Interval;
        public int RunningN;
        /// <summary>
        /// RunningSum and the M2/M3 values are doubles while RunningN is an int; nothing in this
        /// file updates them.
        /// </summary>
        public double RunningSum;
        public double RunningM2;
        public double RunningM3;
        public int TimeCovered;
    }

    public class StatReadingEqualityComparer : IEqualityComparer<StatReading>
    {
        public bool Equals(StatReading r1, StatReading r2)
        {
            if (r1 == null && r2 == null)
                return true;
            else if (r1 == null || r2 == null)
                return false;
            else if ((r1.MacAddress == r2.MacAddress) && (r1.EpochSeconds == r2.EpochSeconds) && (r1.ChannelPosition == r2.ChannelPosition))
                return true;
            else
                return false;
        }

        public int GetHashCode(StatReading r)
        {
            // Example: "m1", 100 and 2 give "m1_100_2", the three fields that Equals compares.
            string s = r.MacAddress + "_" + r.EpochSeconds.ToString() + "_" + r.ChannelPosition.ToString();
            return s.GetHashCode();
        }
    }

    public class StatReadingComparer : IComparer<StatReading>
    {
        public int Compare(StatReading r, StatReading s)
        {
            // Both arguments are dereferenced. Readings from the same second on different channels
            // compare as 0.
            if (r.EpochSeconds == s.EpochSeconds)
                return 0;
            else if (r.EpochSeconds < s.EpochSeconds)
                return -1;
            else
                return 1;
        }
    }
}
