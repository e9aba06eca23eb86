/*
 * A per-channel reading with power, indoor and outdoor temperatures, and email and ZIP text,
 * identified by MAC, channel and epoch second. The copy constructor duplicates every field. The
 * equality comparer treats MAC, channel and epoch as the identity, while the ordering comparer
 * sorts by epoch only.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public class RealTimeAnalyticsReading : IRealTimeAnalyticsStat
    {
        public int ChannelPosition;
        public int EpochSeconds;
        public string MacAddress;
        public string Email;
        public string ZipCode;
        public double Power;
        public double IndoorTemp;
        public double OutdoorTemp;
        
        /// <summary>
        /// Copies all eight fields one by one, and string references are shared. Throws
        /// NullReferenceException if reading is null. A field added later must also be added here,
        /// or copies will leave it at its default.
        /// </summary>
        public RealTimeAnalyticsReading (RealTimeAnalyticsReading reading)
        {
            this.ChannelPosition = reading.ChannelPosition;
            this.EpochSeconds = reading.EpochSeconds;
            this.MacAddress = reading.MacAddress;
            this.Email = reading.Email;
            this.ZipCode = reading.ZipCode;
            this.Power = reading.Power;
            this.IndoorTemp = reading.IndoorTemp;
            this.OutdoorTemp = reading.OutdoorTemp;
        }

        /// <summary>
        /// Needed because declaring the copy constructor removes the implicit parameterless one.
        /// Without it, new RealTimeAnalyticsReading() and object initializers would not compile.
        /// </summary>
        public RealTimeAnalyticsReading()
        {
        }
    }

    public class RealTimeAnalyticsReadingEqualityComparer : IEqualityComparer<RealTimeAnalyticsReading>
    {
        public bool Equals(RealTimeAnalyticsReading r1, RealTimeAnalyticsReading r2)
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

        public int GetHashCode(RealTimeAnalyticsReading r)
        {
            // Example: MAC "m1", epoch 100 and channel 2 give "m1_100_2". The separators keep "m1"
            // at epoch 10 and "m11" at epoch 0 apart.
            string s = r.MacAddress + "_" + r.EpochSeconds.ToString() + "_" + r.ChannelPosition.ToString();
            return s.GetHashCode();
        }
    }

    public class RealTimeAnalyticsReadingComparer : IComparer<RealTimeAnalyticsReading>
    {
        public int Compare(RealTimeAnalyticsReading r, RealTimeAnalyticsReading s)
        {
            // Readings at the same second on different channels return 0 here, even though Equals
            // treats them as different.
            if (r.EpochSeconds == s.EpochSeconds)
                return 0;
            else if (r.EpochSeconds < s.EpochSeconds)
                return -1;
            else
                return 1;
        }
    }
}
