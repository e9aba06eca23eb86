/*
 * Records the last reading epoch for one MAC/channel pair string, with name strings and two
 * comparers. Equality needs both MacChannel and EpochUTC to match, so two times for one pair are
 * distinct items. Ordering uses EpochUTC alone and ascends.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace RalteLor.API.Models.AWS
{
    public static class LastReadingTimeFields
    {
        public static string RegKey { get => "RegKey"; }
        /// <summary>
        /// The stored name is "MacChannelPair", not the member name. The class also names RegKey,
        /// which ModletLastReadingTime has no member for.
        /// </summary>
        public static string MacChannel { get => "MacChannelPair"; }
        public static string EpochUTC { get => "EpochUTC"; }
    }

    public class ModletLastReadingTime : ILastReadingTime
    {
        public string MacChannel;
        public int EpochUTC;
    }

    public class LastReadingTimeEqualityComparer : IEqualityComparer<ModletLastReadingTime>
    {
        public bool Equals(ModletLastReadingTime lrt1, ModletLastReadingTime lrt2)
        {
            if (lrt1 == null && lrt2 == null)
                return true;
            else if (lrt1 == null || lrt2 == null)
                return false;
            else if ((lrt1.MacChannel == lrt2.MacChannel) && (lrt1.EpochUTC == lrt2.EpochUTC))
                return true;
            else
                return false;
        }

        public int GetHashCode(ModletLastReadingTime lrt)
        {
            // Example: "p1" with epoch 100 hashes the text "p1_100", built from the same two
            // fields that Equals compares.
            string s = lrt.MacChannel + "_" + lrt.EpochUTC.ToString();
            return s.GetHashCode();
        }
    }

    public class LastReadingTimeComparer : IComparer<ModletLastReadingTime>
    {
        public int Compare(ModletLastReadingTime lrt1, ModletLastReadingTime lrt2)
        {
            // Both arguments are dereferenced, so neither may be null. Earlier EpochUTC sorts
            // first.
            if (lrt1.EpochUTC == lrt2.EpochUTC)
                return 0;
            else if (lrt1.EpochUTC < lrt2.EpochUTC)
                return -1;
            else
                return 1;
        }
    }
}
