using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Represents a LG ThinQ device's Mac Address and Channel Position.
    /// </summary>
    public class MacChannelPair
    {
        /// <summary>
        /// Position of LG ThinQ device.
        /// </summary>
        [JsonProperty("channelPosition")]
        public int ChannelPosition { get; set; }

        /// <summary>
        /// MacAddress of LG ThinQ device.
        /// </summary>
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
    }

    /// <summary>
    /// Expose the ability to compare two mac/position pairs for equality.
    /// Allows for pairs to logically be put in a Set, which
    /// excludes duplicates.
    /// </summary>
    public class CompareMacChannelPair : IEqualityComparer<MacChannelPair>
    {
        /// <summary>
        /// Indicates if mac/chlPos pair 1 is logically equal to mac/chlPos 2.
        /// </summary>
        /// <param name="x">Mac / Position pair object</param>
        /// <param name="y">Another Mac / Position pair.</param>
        /// <returns>True if they are equal, false if not.</returns>
        public bool Equals(MacChannelPair x, MacChannelPair y)
        {
            // Handle nulls.
            // --------------
            if (x == null) { return y == null; }
            // x is non-null here, so a null y means the pair is unequal.
            if (y == null) { return false; }

            // Compare unique combination of position and mac
            // -------------------------------------------------------------
            if (x.ChannelPosition != y.ChannelPosition) { return false; }
            // MAC matching is ordinal and case-sensitive, so "AA:BB" and "aa:bb" are different
            // pairs.
            if (x.MacAddress != y.MacAddress) { return false; }

            // Equal.
            // -------
            return true;
        }

        /// <summary>
        /// Returns a hash code for this object.
        /// </summary>
        /// <param name="x">Mac / Position pair object.</param>
        /// <returns>Hash code.</returns>
        public int GetHashCode(MacChannelPair x)
        {
            // There is no separator, so MAC "AB1" with channel 2 and MAC "AB" with channel 12 give
            // the same string and hash. Equals still tells them apart.
            string s = x.MacAddress + x.ChannelPosition.ToString();

            return s.GetHashCode();
        }

    }

}
