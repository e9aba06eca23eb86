/*
 * Checks the WiFi API schedule models in four ways. It expands a CompressedLpClientSchedule into
 * day-and-time events and checks how ClientScheduleEvent orders itself. It checks that cloning a
 * ClientSchedule gives it its own list and how the schedule prints as text. It also checks when
 * two LpClientScheduleSpecification values count as equal.
 */
using RalteLor.API.Models.MyModlet.WifiApi;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class ClientScheduleTests
    {
        /// <summary>
        /// Builds a compact event: D is the day number, H and M are the hour and minute, and S says
        /// whether the event switches on.
        /// </summary>
        private static LpClientScheduleEvent Lp(byte day, int hour, int minute, bool on)
        {
            return new LpClientScheduleEvent { D = day, H = hour, M = minute, S = on };
        }

        [Fact]
        public void A_compressed_schedule_expands_into_day_and_time_events()
        {
            var compressed = new CompressedLpClientSchedule { D = 4321, I = 1, TsMe = 74, TsPet = 80, petMode = true };
            compressed.E = new List<LpClientScheduleEvent> { Lp(1, 7, 30, true), Lp(0, 22, 5, false) };

            var schedule = new ClientScheduleServerSide(compressed, "000D6F0001A2B3C4", 2);

            Assert.Equal(("000D6F0001A2B3C4", (byte)2, 4321, (byte)1), (schedule.ModletMac, schedule.ChannelPosition, schedule.InjectedDremId, schedule.InjectedDremIndex));
            Assert.Equal((true, 74, 80), (schedule.PetMode, schedule.UserSetTemperature, schedule.PetSetTemperature));
            // Day 1 maps to Monday and day 0 to Sunday, following DayOfWeek numbering. The events
            // keep the order of the compressed list, since Sunday comes second here.
            Assert.Equal(new[]
            {
                new ClientScheduleEvent(DayOfWeek.Monday, new TimeSpan(7, 30, 0), true),
                new ClientScheduleEvent(DayOfWeek.Sunday, new TimeSpan(22, 5, 0), false),
            }, schedule.ScheduleEvents);
        }

        [Fact]
        public void Events_sort_by_day_from_Sunday_and_then_by_time_whatever_their_state()
        {
            var events = new List<ClientScheduleEvent>
            {
                new ClientScheduleEvent(DayOfWeek.Monday, new TimeSpan(6, 0, 0), true),
                new ClientScheduleEvent(DayOfWeek.Sunday, new TimeSpan(23, 0, 0), false),
                new ClientScheduleEvent(DayOfWeek.Monday, new TimeSpan(5, 59, 0), false),
            };

            // Sunday sorts before Monday as in DayOfWeek, and the on/off state plays no part in
            // the order. The last assert finds a Monday 06:00 on-event equal in order to an
            // off-event at the same time.
            events.Sort();

            Assert.Equal(new[] { "Sunday 23:00", "Monday 05:59", "Monday 06:00" }, events.Select(e => $"{e.DayOfWeek} {e.TimeOfDay:hh\\:mm}"));
            Assert.Equal(0, events[2].CompareTo(new ClientScheduleEvent(DayOfWeek.Monday, new TimeSpan(6, 0, 0), false)));
        }

        [Fact]
        public void A_clone_copies_the_schedule_with_its_own_event_list()
        {
            var original = new ClientSchedule { ModletMac = "AB", InjectedDREMId = 9, InjectedDREventIndex = DREventIndex.SecondEvent, Date = new DateTime(2024, 7, 15) };
            original.ScheduleEvents = new List<ClientScheduleEvent> { new ClientScheduleEvent(DayOfWeek.Monday, TimeSpan.Zero, true) };

            var clone = (ClientSchedule)original.Clone();
            // Clearing the clone's list leaves the original with its one event, which shows that
            // Clone gives the copy a separate list rather than the same reference.
            clone.ScheduleEvents.Clear();

            Assert.Single(original.ScheduleEvents);
            Assert.Equal(("AB", (int?)9, DREventIndex.SecondEvent, original.Date), (clone.ModletMac, clone.InjectedDREMId, clone.InjectedDREventIndex, clone.Date));
        }

        [Fact]
        public void A_new_schedule_has_no_injected_event_and_lists_its_events_in_text()
        {
            var schedule = new ClientSchedule
            {
                ModletMac = "AB",
                ScheduleEvents = new List<ClientScheduleEvent>
                {
                    new ClientScheduleEvent(DayOfWeek.Monday, new TimeSpan(7, 30, 0), true),
                    new ClientScheduleEvent(DayOfWeek.Tuesday, new TimeSpan(18, 0, 0), false),
                },
            };

            Assert.Null(schedule.InjectedDREMId);
            Assert.Equal(DREventIndex.NoEvent, schedule.InjectedDREventIndex);
            // The text is a header followed by one newline-separated, tab-indented line per event,
            // holding the day, the time and "on" or "off".
            Assert.Equal("ClientSchedule for modlet AB: Schedule events\n\tMonday\t07:30:00\ton\n\tTuesday\t18:00:00\toff", schedule.ToString());
        }

        /// <summary>
        /// The first row repeats the event, injected id 5 and index 1, so it matches even though
        /// TsMe differs (70 against 75); TsMe is therefore not compared. The second row changes the
        /// time and the state, so it does not match.
        /// </summary>
        [Theory]
        [InlineData(12, 0, true, 5, 1, true)]
        [InlineData(1, 20, true, 5, 1, false)]
        public void Specifications_match_only_with_the_same_events_and_injected_event(int hour, int minute, bool on, int dremId, byte index, bool expected)
        {
            var first = new LpClientScheduleSpecification(new List<LpClientScheduleEvent> { Lp(1, 12, 0, true) }, 5, 1) { TsMe = 70 };
            var second = new LpClientScheduleSpecification(new List<LpClientScheduleEvent> { Lp(1, hour, minute, on) }, dremId, index) { TsMe = 75 };

            Assert.Equal(expected, LpClientScheduleSpecification.Comparer.Equals(first, second));
        }
    }
}
