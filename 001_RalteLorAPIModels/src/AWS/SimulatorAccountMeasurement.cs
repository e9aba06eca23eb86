/*
 * A measurement value for an account and service location over an epoch range of a given period
 * type, with name strings and comparers. Equality uses only PeriodLength and EpochStart, so
 * measurements for different accounts or service locations in the same period count as equal. A
 * HashSet that uses this comparer keeps just one of them. Ordering uses EpochStart alone.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class SimulatorAccountMeasurementFields
    {
        /// <summary>
        /// These are assignable public static fields, unlike the get-only properties in most other
        /// name classes. The period's name here is "EpochPeriod", and no name is given for
        /// AccountNumber.
        /// </summary>
        public static string EpochPeriod = "EpochPeriod";
        public static string EpochStart = "EpochStart";
        public static string EpochEnd = "EpochEnd";
        public static string ServiceLocationId = "ServiceLocationId";
        public static string ServiceLocationMeasurementValue = "ServiceLocationMeasurementValue";
    }

    public class SimulatorAccountMeasurement : ISimulatorAccountMeasurement
    {
        public int AccountNumber;
        public AccountMeasurementPeriodType PeriodLength;
        public long EpochStart;
        public long EpochEnd;
        public int ServiceLocationId;
        public double ServiceLocationMeasurementValue;
    }

    public class SimulatorAccountMeasurementEqualityComparer : IEqualityComparer<SimulatorAccountMeasurement>
    {
        public bool Equals(SimulatorAccountMeasurement c1, SimulatorAccountMeasurement c2)
        {
            if (c1 == null && c2 == null)
                return true;
            else if (c1 == null || c2 == null)
                return false;
            else if (c1.PeriodLength == c2.PeriodLength && c1.EpochStart == c2.EpochStart)
                return true;
            else
                return false;
        }

        public int GetHashCode(SimulatorAccountMeasurement c)
        {
            // Joins the epoch with the enum's ToString text: EpochStart 3600 gives "3600" followed
            // by the period's name. Both fields that Equals uses are included.
            string s = c.EpochStart.ToString() + c.PeriodLength.ToString();
            return s.GetHashCode();
        }
    }

    public class SimulatorAccountMeasurementComparer : IComparer<SimulatorAccountMeasurement>
    {
        public int Compare(SimulatorAccountMeasurement x, SimulatorAccountMeasurement y)
        {
            // Both arguments are dereferenced, so neither may be null. Earlier EpochStart sorts
            // first.
            if (x.EpochStart == y.EpochStart)
                return 0;
            else if (x.EpochStart < y.EpochStart)
                return -1;
            else
                return 1;
        }
    }
}
