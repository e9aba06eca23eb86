/*
 * Maps a hardware version string to an enum by its leading characters, running the checks in order
 * so the first match wins, and reverses the two-character pairs of a string. GetModletTypeName
 * passes GetModletHwType's result to EnumExtensions.GetEnumDescription, so the name is that
 * member's Description text or its member name.
 */
using System;
using System.Linq;
using System.Text;

namespace RalteLor.API.Models.Common.Infrastructure
{
    public static class ModletsHelper
    {
        public static Constants.ModletHwType GetModletHwType(string hwVersion)
        {
            // Null or any two-character string, such as "04", returns Basic before any prefix test
            // runs; unmatched strings also end as Basic.
            if (hwVersion == null || hwVersion.Length == 2 || hwVersion.StartsWith("02"))
                return Constants.ModletHwType.Basic;

            if (hwVersion.StartsWith("04") || hwVersion.StartsWith("06") || hwVersion.StartsWith("22"))
                return Constants.ModletHwType.Bn;

            if (hwVersion.StartsWith("20"))
                return Constants.ModletHwType.EspPowerFilter;

            if (hwVersion.StartsWith("999"))
                return Constants.ModletHwType.WifiBasic;

            if (hwVersion.StartsWith("06"))
                return Constants.ModletHwType.WifiBn;

            return Constants.ModletHwType.Basic;
        }

        public static ModletType GetModletType(string hwVersion)
        {
            // Uses the same opening rules as above, but no match gives Unknown, and "03" is
            // recognized only here.
            if (hwVersion == null || hwVersion.Length == 2 || hwVersion.StartsWith("02"))
                return ModletType.BasicModlet;

            if (hwVersion.StartsWith("04") || hwVersion.StartsWith("06") || hwVersion.StartsWith("22"))
                return ModletType.ModletBean;

            if (hwVersion.StartsWith("20"))
                return ModletType.EspFilter;

            if (hwVersion.StartsWith("03"))
                return ModletType.Remote;

            return ModletType.Unknown;
        }

        public static string GetModletTypeName(string hwVersion)
        {
            return EnumExtensions.GetEnumDescription(GetModletHwType(hwVersion));
        }
        
        public static string ChangeEndian(string macAddress)
        { 
            string mac = macAddress;

            //must be an even number for conversion
            if (macAddress.Length % 2 != 0) 
            {
                // "A1B2C" is cut to "A1B2" and then reversed to "B2A1".
                mac = mac.Substring(0, macAddress.Length - 1);
            }
            StringBuilder reverseMACSB = new StringBuilder();
            for (int x = 1; x <= mac.Length / 2; x++)
            {
                // x counts pairs from the end: for six characters it reads indexes 4, 2 and 0, so
                // "A1B2C3" becomes "C3B2A1".
                reverseMACSB.Append(mac.Substring(mac.Length - (2 * x), 2));
            }

            return reverseMACSB.ToString();
        }
    }
}
