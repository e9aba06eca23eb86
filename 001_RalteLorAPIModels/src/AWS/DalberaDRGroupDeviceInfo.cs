/*
 * Describes a device within a named group as three public strings, plus helpers for collections of
 * them. The Fields class returns the member names as strings. The equality comparer treats two
 * entries as the same when group and device id match, and the comparer sorts by group, then device
 * id. ModelNumber plays no part in equality or ordering.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    public static class DalberaDRGroupDeviceInfoFields
    {
        public static string DeviceId { get { return "DeviceId"; } }
        public static string GroupName { get { return "GroupName"; } }
        public static string ModelNumber { get { return "ModelNumber"; } }
    }

    public class DalberaDRGroupDeviceInfo : IDalberaDRGroupDeviceInfo
    {
        public string DeviceId;
        public string GroupName;
        public string ModelNumber;
    }

    public class DalberaDRGroupDeviceInfoEqualityComparer : IEqualityComparer<DalberaDRGroupDeviceInfo>
    {
        public bool Equals(DalberaDRGroupDeviceInfo c1, DalberaDRGroupDeviceInfo c2)
        {
            if (c1 == null && c2 == null)
                return true;

            if (c1 == null || c2 == null)
                return false;

            if (
                c1.GroupName == c2.GroupName &&
                c1.DeviceId == c2.DeviceId
                )
            {
                return true;
            }

            return false;
        }

        public int GetHashCode(DalberaDRGroupDeviceInfo c)
        {
            // Hashes only DeviceId, which keeps equal entries on equal hashes because Equals also
            // requires the same DeviceId; a null c or a null DeviceId throws.
            return c.DeviceId.GetHashCode();
        }
    }

    /// <summary>
    /// Returns 0 for the same group and device; otherwise orders by GroupName, then DeviceId,
    /// ordinally. Null arguments throw.
    /// </summary>
    public class DalberaDRGroupDeviceInfoComparer : IComparer<DalberaDRGroupDeviceInfo>
    {
        public int Compare(DalberaDRGroupDeviceInfo x, DalberaDRGroupDeviceInfo y)
        {
            if (
                x.GroupName == y.GroupName &&
                x.DeviceId == y.DeviceId
                )
            {
                return 0;
            }

            // Example: ("A","2") against ("B","1") gives a negative byGroup, so x sorts first
            // whatever the device ids are.
            int byGroup = string.CompareOrdinal(x.GroupName, y.GroupName);
            return byGroup != 0 ? byGroup : string.CompareOrdinal(x.DeviceId, y.DeviceId);
        }
    }
}
