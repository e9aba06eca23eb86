/*
 * A running count and sum with an average power for one group at one epoch, plus name strings and
 * comparers. Equality takes GroupName and Epoch as the identity, and ordering takes Epoch alone.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class RealTimeLoadCurveFields
    {
        public static string GroupName { get => "GroupName"; }
        public static string Epoch { get => "Epoch"; }
        public static string RunningN { get => "RunningN"; }
        /// <summary>
        /// AvgPower has no name string here, unlike the other four members.
        /// </summary>
        public static string RunningSum { get => "RunningSum" ; }
    }

    public class RealTimeLoadCurve : IRealTimeLoadCurve
    {
        public string GroupName;
        public int Epoch;
        public int RunningN;
        public int RunningSum;
        public double AvgPower;
    }

    public class RealTimeLoadCurveEqualityComparer : IEqualityComparer<RealTimeLoadCurve>
    {
        public bool Equals(RealTimeLoadCurve c1, RealTimeLoadCurve c2)
        {
            if (c1 == null && c2 == null)
                return true;
            else if (c1 == null || c2 == null)
                return false;
            else if (c1.GroupName == c2.GroupName && c1.Epoch == c2.Epoch)
                return true;
            else
                return false;
        }
        public int GetHashCode(RealTimeLoadCurve c)
        {
            // No separator is used: group "g" at epoch 12 gives "g12". Equal items still produce
            // equal text, which is what GetHashCode requires.
            string s = c.GroupName + c.Epoch.ToString();
            return s.GetHashCode();
        }
    }

    public class RealTimeLoadCurveComparer : IComparer<RealTimeLoadCurve>
    {
        public int Compare(RealTimeLoadCurve x, RealTimeLoadCurve y)
        {
            // Both arguments are dereferenced, so neither may be null. Earlier Epoch sorts first,
            // and groups at the same epoch return 0.
            if (x.Epoch == y.Epoch)
                return 0;
            else if (x.Epoch < y.Epoch)
                return -1;
            else
                return 1;
        }
    }
}
