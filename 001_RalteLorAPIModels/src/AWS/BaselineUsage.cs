/*
 * Holds averaged usage figures over an epoch range for a registration key and user, along with
 * name strings for those values and two comparers. BaselineUsageEqualityComparer treats two items
 * as the same when RegKey and UserID match and ignores the usage and epoch fields.
 * BaselineUsageComparer orders by AvgBaselineUsage alone, so the two comparers use different
 * notions of equality.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class BaselineUsageFields
    {
        public static string AvgBaselineUsage { get => "AvgBaselineUsage"; }
        public static string EndEpochUTC { get => "EndEpochUTC"; }
        public static string LastUpdateEpochUTC { get => "LastUpdateEpochUTC"; }
        /// <summary>
        /// One combined name covers both RegKey and UserID, which the class keeps as separate
        /// fields.
        /// </summary>
        public static string RegKeyUserID { get => "RegKeyUserID"; }
        public static string StartEpochUTC { get => "StartEpochUTC"; }
    }

    public class BaselineUsage : IBaselineUsage
    {
        public double AvgBaselineUsage;
        public int EndEpochUTC;
        public int LastUpdateEpochUTC;
        public string RegKey;
        public int StartEpochUTC;
        public int UserID;
    }

    public class BaselineUsageEqualityComparer : IEqualityComparer<BaselineUsage>
    {
        public bool Equals(BaselineUsage bu1, BaselineUsage bu2)
        {
            if (bu1 == null && bu2 == null)
                return true;
            else if (bu1 == null || bu2 == null)
                return false;
            else if ((bu1.RegKey == bu2.RegKey) && (bu1.UserID == bu2.UserID))
                return true;
            else
                return false;
        }

        public int GetHashCode(BaselineUsage bu)
        {
            // Example: RegKey "k1" with UserID 7 hashes the text "k1_7". Items that are equal
            // under Equals build the same text, so they get the same hash.
            string s = bu.RegKey + "_" + bu.UserID.ToString();
            return s.GetHashCode();
        }
    }

    public class BaselineUsageComparer : IComparer<BaselineUsage>
    {
        public int Compare(BaselineUsage bu1, BaselineUsage bu2)
        {
            // Lower averages sort first. Equal averages return 0, so List.Sort may leave such
            // items in any order.
            if (bu1.AvgBaselineUsage == bu2.AvgBaselineUsage)
                return 0;
            else if (bu1.AvgBaselineUsage < bu2.AvgBaselineUsage)
                return -1;
            else
                return 1;
        }
    }
}
