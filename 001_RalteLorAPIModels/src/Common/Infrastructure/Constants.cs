using System.ComponentModel;

namespace RalteLor.API.Models.Common.Infrastructure
{
    /// <summary>
    /// Constants going to Zigbee dongle.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Channel position for Modlet BN.
        /// </summary>
        public const byte ModletBNChannelPosition = 1;

        /// <summary>
        /// All Client Device Ids must remainder equal to 1 when modulo ClientDRId.
        /// </summary>
        public const int ClientDRIdModulus = 100;

        /// <summary>
        /// Major versions are strings, and most are two digits with a leading zero. Compare them as
        /// strings, because "02" is not equal to "2". The WiFi basic modlet value "999" has three
        /// characters, so code that assumes a fixed width will not match it.
        /// </summary>
        public const string MajorVersion_BasicModlet = "02";
        public const string MajorVersion_ModletBN = "04";
        public const string MajorVersion_Thermostat = "03";
        public const string MajorVersion_ESPPowerFilter = "20";
        public const string MajorVersion_WifiBasicModlet = "999";
        public const string MajorVersion_WifiModletBN = "06";
        public const string MajorVersion_WifiModletBN226 = "22";

        /// <summary>
        /// Dongle/Modlet Hardware Versions
        /// </summary>
        public enum ModletHwType
        {
            /// <summary>
            /// Basic Modlet.
            /// </summary>
            [Description("basic modlet")]
            Basic,

            /// <summary>
            /// Modlet Bean.
            /// </summary>
            [Description("modlet bean")]
            Bn,

            /// <summary>
            /// ESP Power Filter.
            /// </summary>
            [Description("ESP power filter")]
            EspPowerFilter,

            /// <summary>
            /// Wifi Basic Modlet.
            /// </summary>
            [Description("wifi basic modlet")]
            WifiBasic,

            /// <summary>
            /// Wifi Modlet Bean.
            /// </summary>
            [Description("wifi modlet bean")]
            WifiBn
        }
    }
}
