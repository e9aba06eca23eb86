/*
 * A single power reading for a MAC, channel and epoch second, with client and server creation
 * times, covered time and a TTL value. The copy constructor clones every field. Both comparers are
 * nested inside SecondReading, so other code names them
 * SecondReading.SecondReadingEqualityComparer and SecondReading.SecondReadingComparer. Identity is
 * MAC, channel and epoch, and ordering is by epoch only.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public class SecondReading
    {
        public string MacAddress;
        public int ChannelPosition;
        public int EpochSeconds;
        public double Power;
        public DateTime ClientCreatedAt;
        public DateTime CreatedAt;
        public int TimeCovered;
        public int TTL;

        /// <summary>
        /// Declared explicitly because the copy constructor would otherwise remove the implicit
        /// parameterless constructor.
        /// </summary>
        public SecondReading()
        {
        }

        /// <summary>
        /// Copies all eight fields, and r must not be null. Any new field needs a line here, or
        /// copies will leave it at its default.
        /// </summary>
        public SecondReading(SecondReading r)
        {
            this.MacAddress = r.MacAddress;
            this.ChannelPosition = r.ChannelPosition;
            this.EpochSeconds = r.EpochSeconds;
            this.Power = r.Power;
            this.ClientCreatedAt = r.ClientCreatedAt;
            this.CreatedAt = r.CreatedAt;
            this.TimeCovered = r.TimeCovered;
            this.TTL = r.TTL;
        }

        public class SecondReadingEqualityComparer : IEqualityComparer<SecondReading>
        {
            public bool Equals(SecondReading r1, SecondReading r2)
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

            public int GetHashCode(SecondReading r)
            {
                // Example: "m1", 100 and 3 give "m1_100_3", the same three values that Equals
                // checks.
                string s = r.MacAddress + "_" + r.EpochSeconds.ToString() + "_" + r.ChannelPosition.ToString();
                return s.GetHashCode();
            }
        }

        public class SecondReadingComparer : IComparer<SecondReading>
        {
            public int Compare(SecondReading r, SecondReading s)
            {
                // Both arguments are dereferenced. Readings from the same second on different
                // channels compare as 0.
                if (r.EpochSeconds == s.EpochSeconds)
                    return 0;
                else if (r.EpochSeconds < s.EpochSeconds)
                    return -1;
                else
                    return 1;
            }
        }
    }
}
