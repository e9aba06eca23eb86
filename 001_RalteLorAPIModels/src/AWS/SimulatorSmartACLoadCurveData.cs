/*
 * Aggregated figures for a group at an epoch second: sums of average set temperature, measured
 * temperature and power, plus a device count and an average power. Equality keys on GroupName and
 * EpochSeconds, and ordering uses EpochSeconds alone. No value is computed here.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class SimulatorSmartACLoadCurveDataFields
    {
        /// <summary>
        /// These are assignable public static fields; AveragePower has no name in this list.
        /// </summary>
        public static string GroupName = "GroupName";
        public static string EpochSeconds = "EpochSeconds";
        public static string AverageSetTemperatureSum = "AverageSetTemperatureSum";
        public static string AverageMeasuredTemperatureSum = "AverageMeasuredTemperatureSum";
        public static string AveragePowerSum = "AveragePowerSum";
        public static string NumberOfDevices = "NumberOfDevices";
    }

    public class SimulatorSmartACLoadCurveData : ISimulatorSmartACLoadCurveData
    {
        public string GroupName;
        public long EpochSeconds;
        public double AverageSetTemperatureSum;
        public double AverageMeasuredTemperatureSum;
        public double AveragePowerSum;
        /// <summary>
        /// Sits beside AveragePowerSum and NumberOfDevices, but nothing in this file derives one
        /// value from the others.
        /// </summary>
        public double AveragePower;
        public int NumberOfDevices;
    }

    public class SimulatorSmartACLoadCurveDataEqualityComparer : IEqualityComparer<SimulatorSmartACLoadCurveData>
    {
        public bool Equals(SimulatorSmartACLoadCurveData c1, SimulatorSmartACLoadCurveData c2)
        {
            if (c1 == null && c2 == null)
                return true;
            else if (c1 == null || c2 == null)
                return false;
            else if (c1.GroupName == c2.GroupName && c1.EpochSeconds == c2.EpochSeconds)
                return true;
            else
                return false;
        }

        public int GetHashCode(SimulatorSmartACLoadCurveData c)
        {
            // No separator is used: group "g" at epoch 100 gives "g100". Equal items produce equal
            // text.
            string s = c.GroupName + c.EpochSeconds.ToString();
            return s.GetHashCode();
        }
    }

    public class SimulatorSmartACLoadCurveDataComparer : IComparer<SimulatorSmartACLoadCurveData>
    {
        public int Compare(SimulatorSmartACLoadCurveData x, SimulatorSmartACLoadCurveData y)
        {
            // Both arguments are dereferenced. Different groups at the same second return 0 here,
            // even though Equals treats them as different.
            if (x.EpochSeconds == y.EpochSeconds)
                return 0;
            else if (x.EpochSeconds < y.EpochSeconds)
                return -1;
            else
                return 1;
        }
    }
}
