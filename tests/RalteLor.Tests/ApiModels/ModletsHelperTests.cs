/*
 * Checks how ModletsHelper maps hardware-version strings to a modlet type, a display name and a
 * hardware type, and how it reverses MAC byte order.
 */
using RalteLor.API.Models.Common.Infrastructure;
using Xunit;
using static RalteLor.API.Models.Common.Infrastructure.Constants;

namespace RalteLor.Tests.ApiModels
{
    public class ModletsHelperTests
    {
        [Fact]
        public void A_bean_hardware_version_is_a_modlet_bean()
        {
            // "04" alone gives BasicModlet below, so the four-digit "0405" is told apart from its
            // two-digit prefix.
            Assert.Equal(ModletType.ModletBean, ModletsHelper.GetModletType("0405"));
            Assert.Equal("modlet bean", ModletsHelper.GetModletTypeName("0405"));
        }

        [Theory]
        [InlineData("04", ModletType.BasicModlet)]
        [InlineData("2001", ModletType.EspFilter)]
        [InlineData("0301", ModletType.Remote)]
        [InlineData("999", ModletType.Unknown)]
        public void The_modlet_type_follows_the_major_version_prefix(string hwVersion, ModletType expected)
        {
            Assert.Equal(expected, ModletsHelper.GetModletType(hwVersion));
        }

        /// <summary>
        /// An unmatched version such as "999" is Unknown as a modlet type but WifiBasic as a
        /// hardware type, and "0301" is Remote but Basic hardware.
        /// </summary>
        [Theory]
        [InlineData("0201", ModletHwType.Basic)]
        [InlineData("2001", ModletHwType.EspPowerFilter)]
        [InlineData("999", ModletHwType.WifiBasic)]
        [InlineData("0301", ModletHwType.Basic)]
        public void The_hardware_type_follows_the_major_version_prefix(string hwVersion, ModletHwType expected)
        {
            Assert.Equal(expected, ModletsHelper.GetModletHwType(hwVersion));
        }

        /// <summary>
        /// The pairs 00 0D 6F 00 01 A2 B3 C4 come back in reverse; for "ABCDE" the pairs AB and CD
        /// swap and the lone E is dropped.
        /// </summary>
        [Theory]
        [InlineData("000D6F0001A2B3C4", "C45052B549A954E9")]
        [InlineData("ABCDE", "CDAB")]
        public void ChangeEndian_reverses_the_byte_pairs_and_drops_an_odd_last_digit(string mac, string expected)
        {
            Assert.Equal(expected, ModletsHelper.ChangeEndian(mac));
        }
    }
}
