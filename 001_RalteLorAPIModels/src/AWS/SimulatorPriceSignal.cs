/*
 * An hourly blended rate for the epoch range EpochStart to EpochEnd, with name strings and
 * comparers. Two signals are equal when both ends of the range match, whatever their rate.
 * Ordering is by EpochStart alone.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class SimulatorPriceSignalFields
    {
        /// <summary>
        /// These are assignable public static fields rather than get-only properties.
        /// </summary>
        public static string EpochStart = "EpochStart";
        public static string EpochEnd = "EpochEnd";
        public static string HourlyBlendedRate = "HourlyBlendedRate";
    }

    public class SimulatorPriceSignal:ISimulatorPriceSignal
    {
        public long EpochStart;
        public long EpochEnd;
        public double HourlyBlendedRate;
    }

    public class SimulatorPriceSignalEqualityComparer : IEqualityComparer<SimulatorPriceSignal>
    {
        public bool Equals(SimulatorPriceSignal c1, SimulatorPriceSignal c2)
        {
            if (c1 == null && c2 == null)
                return true;
            else if (c1 == null || c2 == null)
                return false;
            else if (c1.EpochStart == c2.EpochStart && c1.EpochEnd == c2.EpochEnd)
                return true;
            else
                return false;
        }

        public int GetHashCode(SimulatorPriceSignal c)
        {
            // Start 0 and end 3600 give "03600". Equal ranges build equal text, so they hash
            // alike.
            string s = c.EpochStart.ToString() + c.EpochEnd.ToString(); 
            return s.GetHashCode();
        }
    }

    public class SimulatorPriceSignalComparer : IComparer<SimulatorPriceSignal>
    {
        public int Compare(SimulatorPriceSignal x, SimulatorPriceSignal y)
        {
            // Two signals with the same start but different ends return 0 here, even though Equals
            // treats them as different.
            if (x.EpochStart == y.EpochStart)
                return 0;
            else if (x.EpochStart < y.EpochStart)
                return -1;
            else
                return 1;
        }
    }
}
