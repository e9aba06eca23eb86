using RalteLor.API.Models.Common.Infrastructure;
using Xunit;
using static RalteLor.API.Models.Common.Infrastructure.Constants;

namespace RalteLor.Tests.ApiModels
{
    public class EnumExtensionsTests
    {
        [Fact]
        public void A_member_with_a_description_gives_its_description()
        {
            Assert.Equal("wifi modlet bean", EnumExtensions.GetEnumDescription(ModletHwType.WifiBn));
        }

        [Fact]
        public void A_member_without_a_description_gives_its_name()
        {
            Assert.Equal("EspFilter", EnumExtensions.GetEnumDescription(ModletType.EspFilter));
        }
    }
}
