/*
 * Checks how ClientThermostattedDREventPacket spreads up to two DR events over four slots, one
 * slot per start/end window. The times are shifted from the modlet's UTC offset to the server's.
 * It also checks how a single ClientThermostattedDREvent copies its Type flag, temperature and
 * times.
 */
using RalteLor.API.Models.Common.Infrastructure;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class DREventPacketTests
    {
        private const string Mac = "000D6F0001A2B3C4";
        private static readonly DateTime Day = new DateTime(2024, 7, 15);

        /// <summary>
        /// Each event carries two windows, 14:00–15:00 and 17:00–18:00 on the same day, with a
        /// modlet offset of -7 hours unless the caller passes another one.
        /// </summary>
        private static DREventModlet Event(int id, int? utcOffset = -7, int typeId = 1)
        {
            return new DREventModlet
            {
                MacAddress = Mac, Date = Day, DREventId = id, DREventTypeId = typeId, UtcOffset = utcOffset, Temperature = 78, OnCycleLength = 10,
                StartTime1 = Day.AddHours(14), EndTime1 = Day.AddHours(15), StartTime2 = Day.AddHours(17), EndTime2 = Day.AddHours(18),
            };
        }

        /// <summary>
        /// An empty slot still carries the MAC, but its event id is 0, its Date is a fixed default,
        /// and its start time equals that Date.
        /// </summary>
        private static bool IsEmpty(ClientThermostattedDREvent e)
        {
            return e.Date == new DateTime(1970, 1, 1) && e.StartTime == e.Date && e.EventId == 0 && e.MacAddress == Mac;
        }

        [Fact]
        public void Two_events_fill_the_four_slots_with_their_windows()
        {
            var packet = new ClientThermostattedDREventPacket(Mac, Event(1234), Event(1507));
            // Times move by the server offset minus the modlet's -7 hours. For a server at UTC
            // that is +7 hours, so 14:00 becomes 21:00.
            var shift = TimeZoneExtensions.GetServerTimeZoneUTCOffset() - TimeSpan.FromHours(-7);

            var slots = new[] { packet.D1, packet.D2, packet.D3, packet.D4 };

            Assert.Equal(4, packet.numEvents);
            // Each event fills two consecutive slots, one per window. Here the first slot's id is
            // the event id's last two digits (1234 gives 34, 1507 gives 7), and the second slot
            // adds 100 to that.
            Assert.Equal(new[] { 34, 134, 7, 107 }, slots.Select(e => e.EventId));
            Assert.Equal(new[] { 14, 17, 14, 17 }.Select(h => Day.AddHours(h) + shift), slots.Select(e => e.StartTime));
            Assert.Equal(new[] { 15, 18, 15, 18 }.Select(h => Day.AddHours(h) + shift), slots.Select(e => e.EndTime));
            Assert.Equal(10, packet.D4.OnCycleLength);
        }

        [Fact]
        public void One_event_leaves_the_last_two_slots_empty()
        {
            // With only the first event, the packet counts two slots; the second window's slot D2
            // gets id 134, and D3 and D4 stay empty.
            var packet = new ClientThermostattedDREventPacket(Mac, Event(1234), null);

            Assert.Equal(2, packet.numEvents);
            Assert.Equal(134, packet.D2.EventId);
            Assert.True(IsEmpty(packet.D3) && IsEmpty(packet.D4));
        }

        [Fact]
        public void Without_a_next_event_every_slot_is_empty_even_with_a_second()
        {
            // Without a first event nothing is filled. The second event is dropped rather than
            // moved up into the first two slots.
            var packet = new ClientThermostattedDREventPacket(Mac, null, Event(1507));

            Assert.Equal(0, packet.numEvents);
            Assert.All(new[] { packet.D1, packet.D2, packet.D3, packet.D4 }, e => Assert.True(IsEmpty(e)));
        }

        [Fact]
        public void Without_a_modlet_offset_the_eastern_offset_is_used()
        {
            // A null UtcOffset falls back to GetCurrentESTUtcOffset in place of the modlet's own
            // offset.
            var packet = new ClientThermostattedDREventPacket(Mac, Event(1234, utcOffset: null), null);
            var shift = TimeZoneExtensions.GetServerTimeZoneUTCOffset() - TimeZoneExtensions.GetCurrentESTUtcOffset();

            Assert.Equal(Day.AddHours(14) + shift, packet.D1.StartTime);
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(2, false)]
        public void Only_a_cooling_event_has_Type_set(int typeId, bool expected)
        {
            // Passing TimeSpan.Zero as the shift leaves the 14:00 start unchanged. Type is true
            // only for type id 1, as the two rows show.
            var e = new ClientThermostattedDREvent(Mac, Event(1234, typeId: typeId), TimeSpan.Zero, DREventIndex.FirstEvent);

            Assert.Equal(expected, e.Type);
            Assert.Equal(78, e.Temperature);
            Assert.Equal(Day.AddHours(14), e.StartTime);
        }
    }
}
