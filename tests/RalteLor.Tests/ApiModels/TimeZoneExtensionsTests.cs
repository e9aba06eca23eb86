/*
 * Checks parsing of stored UTC offsets with an eastern fallback and the mapping of Olson zone ids
 * to Windows ids; some checks depend on the host's zone database.
 */
using RalteLor.API.Models.Common.Infrastructure;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class TimeZoneExtensionsTests
    {
        [Fact]
        public void A_stored_offset_string_is_parsed()
        {
            // A signed hh:mm offset is parsed.
            Assert.Equal(TimeSpan.FromHours(-7), TimeZoneExtensions.GetUtcOffsetOrDefaultEST("-07:00"));
        }

        [Fact]
        public void The_Windows_eastern_zone_id_resolves_on_this_machine()
        {
            // Fails on a host whose zone database lacks the default eastern id.
            var eastern = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneExtensions.DefaultEasternTimezoneId);

            Assert.Equal(TimeSpan.FromHours(-5), eastern.BaseUtcOffset);
            // Either offset is accepted, since the current one follows daylight saving.
            Assert.Contains(TimeZoneExtensions.GetCurrentESTUtcOffset(), new[] { TimeSpan.FromHours(-5), TimeSpan.FromHours(-4) });
        }

        [Theory]
        [InlineData(null)]
        [InlineData("garbage")]
        public void A_missing_or_unreadable_offset_falls_back_to_eastern(string text)
        {
            // Both cases give the same offset as GetCurrentESTUtcOffset at the time of the call.
            Assert.Equal(TimeZoneExtensions.GetCurrentESTUtcOffset(), TimeZoneExtensions.GetUtcOffsetOrDefaultEST(text));
        }

        [Theory]
        [InlineData("America/New_York", "Eastern Standard Time")]
        [InlineData("Mars/Olympus_Mons", null)]
        public void Olson_ids_map_to_Windows_ids_whether_or_not_this_machine_knows_them(string olson, string expected)
        {
            // An Olson id with no mapping gives null.
            Assert.Equal(expected, TimeZoneExtensions.OlsonTimeZoneToTimeZoneInfoId(olson));
        }

        [Fact]
        public void A_mapped_Windows_id_resolves_to_the_same_zone_here()
        {
            // Also depends on the host's zone database knowing the mapped id.
            var zone = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneExtensions.OlsonTimeZoneToTimeZoneInfoId("America/Chicago"));

            Assert.Equal(TimeSpan.FromHours(-6), zone.BaseUtcOffset);
        }
    }
}
