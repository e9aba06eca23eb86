/*
 * Checks that GetEnumDescription returns ModletType.EspFilter's plain member name, the result
 * expected for a member with no description.
 */
using RalteLor.API.Models.Common.Infrastructure;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class EnumExtensionsTests
    {
        [Fact]
        public void A_member_without_a_description_gives_its_name()
        {
            Assert.Equal("EspFilter", EnumExtensions.GetEnumDescription(ModletType.EspFilter));
        }
    }
}
