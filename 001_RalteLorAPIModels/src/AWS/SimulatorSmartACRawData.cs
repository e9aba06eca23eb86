/*
 * One raw reading per MAC and epoch second, carrying a customer id, power, and set, measured and
 * external temperatures, read from camelCase JSON through Newtonsoft names. The name class gives
 * stored names, two of which differ from the property names. The comparers treat MAC plus epoch as
 * identity and epoch alone as order, with nulls sorting first.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public static class SimulatorSmartACRawDataFields
    {
        public static string CustomerId { get => "CustomerId"; }
        /// <summary>
        /// Returns "Epoch", not the property name. MacEpoch names a combined MAC/epoch value that
        /// has no property of its own.
        /// </summary>
        public static string EpochSeconds { get => "Epoch"; }
        public static string ExternalTemperature { get => "ExternalTemperature"; }
        public static string MacAddress { get => "MacAddress"; }
        public static string MacEpoch { get => "MacEpoch"; }
        public static string MeasuredTemperature { get => "MeasuredTemperature"; }
        public static string Power { get => "Power"; }
        public static string SetTemperature { get => "SetTemperature"; }

    }

    public class SimulatorSmartACRawData : ISimulatorSmartACRawData
    {
        [JsonProperty("customerId")]
        public int CustomerId { get; set; }
        [JsonProperty("epochSeconds")]
        public long EpochSeconds { get; set; }
        [JsonProperty("externalTemperature")]
        public double ExternalTemperature { get; set; }
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
        [JsonProperty("measuredTemperature")]
        public double MeasuredTemperature { get; set; }
        [JsonProperty("power")]
        public double Power { get; set; }
        [JsonProperty("setTemperature")]
        public double SetTemperature { get; set; }
    }

    public class SimulatorSmartACRawDataEqualityComparer : IEqualityComparer<SimulatorSmartACRawData>
    {
        public bool Equals(SimulatorSmartACRawData r1, SimulatorSmartACRawData r2)
        {
            if (r1 == null && r2 == null)
                return true;
            else if (r1 == null || r2 == null)
                return false;
            else if ((r1.MacAddress == r2.MacAddress) && (r1.EpochSeconds == r2.EpochSeconds))
                return true;
            else
                return false;
        }

        public int GetHashCode(SimulatorSmartACRawData r)
        {
            // Example: "m1" at epoch 100 hashes "m1_100", built from the two fields that Equals
            // compares.
            string s = r.MacAddress + "_" + r.EpochSeconds.ToString();
            return s.GetHashCode();
        }
    }

    public class SimulatorSmartACRawDataComparer : IComparer<SimulatorSmartACRawData>
    {
        public int Compare(SimulatorSmartACRawData r1, SimulatorSmartACRawData r2)
        {
            // Null versus null returns 0, and null sorts before any item, so lists with null
            // entries can be sorted. Otherwise earlier epochs come first, and equal epochs return
            // 0 whatever the MAC.
            if (r1 == null && r2 == null)
                return 0;
            else if (r1 == null)
                return -1;
            else if (r2 == null)
                return 1;
            else if (r1.EpochSeconds == r2.EpochSeconds)
                return 0;
            else if (r1.EpochSeconds < r2.EpochSeconds)
                return -1;
            else
                return 1;
        }
    }
}
