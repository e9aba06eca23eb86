/*
 * Exercises the schedule list switches, creation, editing, deletion, pet-mode temperatures and the
 * overlap refusal, then compares the outcome with the schedules stored for the account. Stored
 * reads a schedule by name from the account. OpenSchedules logs in and waits for the list, and
 * PickTimes fills in and saves one on/off time span. Change sets the unit or removes a schedule on
 * the backend before the app acts.
 */
using RalteLor.API.Models.MyModlet.ViewModels;
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// The Schedules tab and its pages, against the schedules the backend keeps.
    /// </summary>
    public class SchedulesTests : AppTest
    {
        /// <summary>
        /// Returns null once no schedule has the name; with duplicate names it returns the first.
        /// </summary>
        private ScheduleViewModel Stored(string name) => Read(a => a.Schedules.FirstOrDefault(s => s.Name == name));

        private void OpenSchedules()
        {
            LogInToHome();
            Run("tap Schedules");
            WaitFor("Weekday Cooling");
        }

        private void PickTimes(string on, string off)
        {
            Run("tap OnEventEntry");
            Run($"pick OnTimePicker {on}");
            Run("tap OffEventEntry");
            Run($"pick OffTimePicker {off}");
            // This saves only the time-span page, and callers carry on from whatever the app shows
            // next.
            Run("tap SAVE");
        }

        [Fact]
        public void The_list_switches_turn_schedules_and_their_pet_mode_on_and_off()
        {
            OpenSchedules();

            Run("toggle Bedroom Nights");
            Run("toggle Bedroom AC");
            Run("toggle Window AC");
            Run("toggle Weekday Cooling");

            // No alerts means every one of the four toggles was saved.
            Assert.Empty(Phone.Alerts);
            Assert.True(Stored("Bedroom Nights").IsActivated);
            Assert.False(Stored("Bedroom Nights").PetMode.IsOn);
            Assert.True(Stored("Weekday Cooling").PetMode.IsOn);
            Assert.False(Stored("Weekday Cooling").IsActivated);
        }

        [Fact]
        public void A_custom_schedule_with_a_time_span_a_name_an_end_date_and_a_device_is_listed()
        {
            OpenSchedules();
            var end = DateTime.Today.AddMonths(6);

            Run("tap add");
            Run("tap CREATE A CUSTOM SCHEDULE");
            Run("tap MON");
            Run("tap ADD TIME SPAN");
            PickTimes("7 30 AM", "9 00 AM");
            Run("tap NEXT");
            Run("type ScheduleName Office Days");
            // The end date is compared by its date only, since the stored UTC value may carry a
            // time of day.
            Run($"pick EndDate {end:yyyy-MM-dd}");
            Run("tap NEXT");
            Run("tap Desk Lamp");
            Run("tap SAVE");
            Run("answer OK");

            Assert.Contains("[Schedules]", WaitFor("Label: Office Days"));
            var created = Stored("Office Days");
            // Monday gets an on event at 7:30 and an off event at 9:00. Sorting by time makes the
            // check independent of storage order.
            Assert.Equal(new[] { (DayOfWeek.Monday, new TimeSpan(7, 30, 0), true), (DayOfWeek.Monday, new TimeSpan(9, 0, 0), false) },
                created.Schedule.Select(e => (e.DayOfWeek, e.EventTime, e.IsOn)).OrderBy(e => e.EventTime));
            Assert.Equal(end, created.EndDateUTC.Date);
            // Desk Lamp, id 15, must be the only device on the new schedule.
            Assert.Equal(15, Assert.Single(created.Devices).Id);
        }

        [Fact]
        public void A_schedules_time_span_name_and_devices_are_edited()
        {
            OpenSchedules();

            Run("tap Weekday Cooling");
            Run("tap EDIT SCHEDULE TIMES");
            Run("tap MON");
            // Tapping Monday's 6:30 AM span opens it for editing.
            Run("tap 6:30 AM");
            Assert.Contains("EditScheduleEvent \"Edit Monday Times\"", Screen);
            Run("tap OffEventEntry");
            Run("pick OffTimePicker 9 15 AM");
            Run("tap SAVE");
            // The first SAVE stores the span and the second stores the times page.
            Run("tap SAVE");
            Run("answer OK");
            Run("tap Weekday Cooling");
            Run("tap SCHEDULE SETTINGS");
            Run("type ScheduleName Weekday Comfort");
            Run("tap SAVE");
            Run("answer OK");
            Run("tap Weekday Comfort");
            Run("tap CHANGE SCHEDULED DEVICES");
            Run("tap Living Room TV");
            Run("tap SAVE");
            Run("answer OK");

            WaitFor("Label: Window AC, Living Room TV");
            var edited = Stored("Weekday Comfort");
            // This collects each day's morning off time. ToDictionary throws on a second morning
            // off event on the same day, so one per day is assumed. Monday moves to 9:15 while
            // Tuesday keeps 8:30, showing that only the tapped day changed.
            var offs = edited.Schedule.Where(e => !e.IsOn && e.EventTime.Hours < 12).ToDictionary(e => e.DayOfWeek, e => e.EventTime);
            Assert.Equal(new TimeSpan(9, 15, 0), offs[DayOfWeek.Monday]);
            Assert.Equal(new TimeSpan(8, 30, 0), offs[DayOfWeek.Tuesday]);
            // Window AC (11) is kept and Living Room TV (12) is added.
            Assert.Equal(new[] { 11, 12 }, edited.Devices.Select(d => d.Id).OrderBy(id => id));
        }

        [Fact]
        public void A_deleted_schedule_leaves_the_list_and_the_server()
        {
            OpenSchedules();

            Run("tap Weekday Cooling");
            Run("tap DELETE SCHEDULE");
            Run("answer Confirm");
            Run("answer OK");

            Assert.DoesNotContain("Weekday Cooling", WaitFor("== SchedulesPage"));
            Assert.Null(Stored("Weekday Cooling"));
        }

        /// <summary>
        /// Both rows describe the same stored values. 80 and 72 °F show as 27 and 22 °C, and 29 and
        /// 21 °C picked on the dial become 84.2 and 69.8 °F, stored as 84 and 70.
        /// </summary>
        [Theory]
        [InlineData("F", "80", "72", "84", "70")]
        [InlineData("C", "27", "22", "29", "21")]
        public void Pet_mode_temperatures_are_set_on_the_dial_in_the_preferred_unit_and_kept_in_F(string unit, string pet, string user, string newPet, string newUser)
        {
            Change(s => s.FindAccount(Email).TemperatureUnit = unit);
            OpenSchedules();
            Run("tap Weekday Cooling");
            Run("tap PET MODE SETTINGS");
            WaitFor($"Label#PetTemperature: {pet}°\nLabel: User Set Temperature\nLabel#UserTemperature: {user}°");

            Run("tap Pet Temperature");
            Run($"pick DialToggleButton {newPet}");
            Run("tap DONE");
            Run("answer OK");
            Run("tap User Set Temperature");
            Run($"pick DialToggleButton {newUser}");
            Run("tap DONE");
            Run("answer OK");

            WaitFor($"Label#PetTemperature: {newPet}°\nLabel: User Set Temperature\nLabel#UserTemperature: {newUser}°");
            Assert.Equal(84, Stored("Weekday Cooling").PetMode.PetSetTemperature);
            Assert.Equal(70, Stored("Weekday Cooling").PetMode.UserSetTemperature);
        }

        [Fact]
        public void A_time_span_overlapping_another_is_refused_as_the_page_says()
        {
            OpenSchedules();
            Run("tap Weekday Cooling");
            Run("tap EDIT SCHEDULE TIMES");
            Run("tap MON");
            Run("tap ADD TIME SPAN");

            PickTimes("8 00 AM", "9 00 AM");

            // The new 8:00–9:00 span covers Monday's existing 8:30 AM event, so it is refused and
            // the Add page stays open.
            WaitFor("Alert: \"There is already an event on Mondays at 8:30 AM.\" Please adjust your times to avoid overlapping schedule time ranges.");
            Run("answer OK");
            Assert.Contains("EditScheduleEvent \"Add Monday Times\"", Screen);
        }

        [Fact]
        public void Toggling_or_deleting_a_schedule_the_server_no_longer_has_shows_the_apps_alert()
        {
            OpenSchedules();
            // The schedule is removed after the list has drawn, so the app still shows it, and
            // both the toggle and the delete fail on the server.
            Change(s => s.FindAccount(Email).Schedules.RemoveAll(x => x.Name == "Weekday Cooling"));

            Run("toggle Weekday Cooling");
            WaitFor("Alert: \"Error\" Changes not saved!");
            Run("answer OK");
            Run("tap Weekday Cooling");
            Run("tap DELETE SCHEDULE");
            Run("answer Confirm");

            WaitFor("Alert: \"Error\" Changes not saved!");
        }
    }
}
