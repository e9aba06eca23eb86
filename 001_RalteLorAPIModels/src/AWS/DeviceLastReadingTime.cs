/*
 * Tracks the last reading epoch and a plug-load end epoch for one combined RegKey/user/device
 * string, with matching name strings and JSON names. The equality comparer requires all three
 * fields to match, so two records for one device with different times are distinct items. The
 * ordering comparer looks only at LastReadingEpochUTC.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class DeviceLastReadingTimeFields
    {
        public static string RegKeyUserIdDeviceId { get => "RegKeyUserIdDeviceId"; }
        /// <summary>
        /// The stored name is "EpochUTC", which differs from both this property name and the JSON
        /// name used on the class.
        /// </summary>
        public static string LastReadingEpochUTC { get => "EpochUTC"; }
        public static string PlugLoadEndTimeEpoch { get => "PlugLoadEndTimeEpoch"; }
    }

    public class DeviceLastReadingTime : ILastReadingTime
    {
        [JsonProperty("regKeyUserIdDeviceId")]
        public string RegKeyUserIdDeviceId;

        [JsonProperty("lastReadingEpochUTC")]
        public int LastReadingEpochUTC;

        [JsonProperty("plugLoadEndTimeEpoch")]
        public int PlugLoadEndTimeEpoch;
    }

    public class DeviceLastReadingTimeEqualityComparer : IEqualityComparer<DeviceLastReadingTime>
    {
        public bool Equals(DeviceLastReadingTime dlrt1, DeviceLastReadingTime dlrt2)
        {
            if (dlrt1 == null && dlrt2 == null)
                return true;
            else if (dlrt1 == null || dlrt2 == null)
                return false;
            else if ((dlrt1.RegKeyUserIdDeviceId == dlrt2.RegKeyUserIdDeviceId) && (dlrt1.LastReadingEpochUTC == dlrt2.LastReadingEpochUTC)
                && (dlrt1.PlugLoadEndTimeEpoch == dlrt2.PlugLoadEndTimeEpoch))
                return true;
            else
                return false;
        }

        public int GetHashCode(DeviceLastReadingTime dlrt)
        {
            // Hashes all three fields that Equals checks. For example, "abc", 100 and 150 give
            // "abc_100_150".
            string s = dlrt.RegKeyUserIdDeviceId + "_" + dlrt.LastReadingEpochUTC.ToString() + "_" + dlrt.PlugLoadEndTimeEpoch.ToString();
            return s.GetHashCode();
        }
    }

    public class DeviceLastReadingTimeComparer : IComparer<DeviceLastReadingTime>
    {
        public int Compare(DeviceLastReadingTime dlrt1, DeviceLastReadingTime dlrt2)
        {
            // Both arguments are dereferenced, so neither may be null. Earlier LastReadingEpochUTC
            // sorts first.
            if (dlrt1.LastReadingEpochUTC == dlrt2.LastReadingEpochUTC)
                return 0;
            else if (dlrt1.LastReadingEpochUTC < dlrt2.LastReadingEpochUTC)
                return -1;
            else
                return 1;
        }
    }
}
