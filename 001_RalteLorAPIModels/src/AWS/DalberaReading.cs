/*
 * A temperature reading for one MAC at one epoch second, read from JSON through Newtonsoft names.
 * It comes with an equality comparer keyed on MAC and epoch and an ordering comparer keyed on
 * epoch alone. Readings with the same MAC and second count as duplicates even if their
 * temperatures differ, so a HashSet or Distinct that uses this comparer keeps only one of them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.AWS
{
    public class DalberaReading : IDalberaReading
    {
        [JsonProperty("compressorStatus")]
        public string CompressorStatus { get; set; }

        [JsonProperty("epochSeconds")]
        public int EpochSeconds { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("setTemperature")]
        public double SetTemperature { get; set; }

        [JsonProperty("temperature")]
        public double Temperature { get; set; }
    }

    public class DalberaReadingEqualityComparer : IEqualityComparer<DalberaReading>
    {
        public bool Equals(DalberaReading r1, DalberaReading r2)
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

        public int GetHashCode(DalberaReading r)
        {
            // Example: MAC "m1" at epoch 100 hashes "m1_100". The underscore keeps the two parts
            // apart in the text.
            string s = r.MacAddress + "_" + r.EpochSeconds.ToString();
            return s.GetHashCode();
        }
    }

    public class DalberaReadingComparer : IComparer<DalberaReading>
    {
        public int Compare(DalberaReading r1, DalberaReading r2)
        {
            // Nulls sort before any reading. Otherwise earlier EpochSeconds come first, and two
            // readings with equal epochs return 0 whatever their MAC.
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
