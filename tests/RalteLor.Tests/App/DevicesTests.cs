/*
 * Drives the app on the Devices tab with scripted taps, toggles and typed text, then checks both
 * the screen text and the account data behind it. Every test logs in first. Change edits backend
 * data before or between steps, and Read and WaitForServer inspect the account afterwards. WaitFor
 * blocks until a screen fragment appears. The private helpers chain the settings flow:
 * OpenSettings opens a device's page, Save taps SAVE, and BackToList answers the "Saved!" alert
 * and waits for the reloaded list.
 */
using Backend;
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// The Devices tab, a device's settings pages and the demand-response opt-out.
    /// </summary>
    public class DevicesTests : AppTest
    {
        [Fact]
        public void The_list_shows_each_devices_state_and_a_pull_refreshes_it()
        {
            LogInToHome();
            // The screen is captured once, so all five assertions check the same snapshot of the
            // list.
            var screen = Screen;
            Assert.Contains("Label: Window AC | Label: Modlet: Living Room", screen);
            Assert.Contains("Label: 76° | Label: Set to | Label#SetTempLabel: 72°", screen);
            // Each status gives its own switch state. A remote offline leaves the switch usable, a
            // modlet offline disables it even while it is on, and a device with no modlet is off
            // and disabled.
            Assert.Contains("Label: Office Fan | Label: Modlet: Office | Image: icon_alert_orange | Label: Remote is offline | Switch: on", screen);
            Assert.Contains("Label: Dehumidifier | Label: Modlet: Garage | Image: icon_alert_orange | Label: Modlet is offline | Switch: on (disabled)", screen);
            Assert.Contains("Label: Guest Room AC | Image: icon_alert_orange | Label: No modlet connected | Switch: off (disabled)", screen);

            // The value changes only after the list has drawn, so 80° can appear only if the
            // pull-to-refresh fetches the data again. Modlet 501 is the Living Room modlet behind
            // Window AC.
            Change(s => s.FindAccount(Email).FindModlet(501).Thermostat.Current = 80);
            Run("refresh");
            WaitFor("Label: 80° | Label: Set to");
        }

        [Fact]
        public void A_toggle_switches_the_device_on_and_off()
        {
            LogInToHome();
            Run("toggle Living Room TV");
            // The server update lands asynchronously, so the account is polled rather than read
            // once. Device 12 is Living Room TV.
            WaitForServer(a => a.FindDevice(12).IsOn);

            Run("toggle Living Room TV");
            WaitForServer(a => !a.FindDevice(12).IsOn);
            // Both toggles succeed, so no alert may have been raised.
            Assert.Empty(Phone.Alerts);
        }

        [Fact]
        public void A_switch_the_server_refuses_shows_changes_not_saved()
        {
            LogInToHome();
            // With modlet 502 offline the server refuses the toggle. Device 13 (Bedroom AC) still
            // reads IsOn true, so the app must not assume success.
            Change(s => s.FindAccount(Email).FindModlet(502).Online = false);

            Run("toggle Bedroom AC");
            WaitFor("Changes not saved!");
            Assert.True(Read(a => a.FindDevice(13).IsOn));
        }

        [Fact]
        public void The_dial_sets_the_target_in_the_users_unit()
        {
            // The unit is set before login, so the list already uses Celsius. The stored current
            // 76 °F shows as 24° and the target 72 °F as 22°.
            Change(s => s.FindAccount(Email).TemperatureUnit = "C");
            LogInToHome();
            Assert.Contains("Label: 24° | Label: Set to | Label#SetTempLabel: 22°", Screen);

            Run("tap Set to");
            WaitFor("Dial#DialToggleButton: 22");
            Run("tap icon_add_gray");
            Run("tap DONE");
            WaitFor("Saved!");
            // One tap on the add icon raises 22 °C to 23 °C. That is 73.4 °F, which is kept as 73
            // in Fahrenheit.
            Assert.Equal(73, Read(a => a.FindModlet(501).Thermostat.Target));
            Run("answer OK");
            WaitFor("Label#SetTempLabel: 23°");
        }

        [Fact]
        public void The_dial_is_refused_for_an_opted_in_device_while_an_event_runs()
        {
            // A start time 30 minutes in the past means the event is already running when the list
            // loads.
            Change(s => s.DemandResponse.StartUtc = DateTime.UtcNow.AddMinutes(-30));
            LogInToHome();
            Assert.Contains("Label: Window AC | Label: Modlet: Living Room | Image: icon_dr | Label: Cool Points Hours ", Screen);

            Run("tap Set to");
            WaitFor("You must opt out this device to adjust temperature during an event.");
            // The refusal keeps the app on the Devices page instead of opening the dial.
            Assert.Contains("== DevicesPage", Screen);
        }

        [Fact]
        public void An_offline_device_leads_to_its_settings_support_and_reconnecting()
        {
            LogInToHome();
            Run("tap Dehumidifier");
            // Tapping an offline device first shows a notice whose header names what is offline:
            // the modlet here, and the remote for Office Fan below.
            WaitFor("Label#HeaderText: Modlet is Offline");
            Run("tap Continue to Device Settings");
            WaitFor("MODLET: Garage");
            Run("back");
            Run("tap CONTACT SUPPORT");
            WaitFor("== SupportPage");

            OpenFromMenu("Home");
            WaitFor("Office Fan");
            Run("tap Office Fan");
            WaitFor("Label#HeaderText: Remote is Offline");
            Run("tap RECONNECT YOUR KIT");
            WaitFor("== CommissioningReady");
        }

        [Fact]
        public void A_device_is_renamed_with_its_brand_and_model()
        {
            LogInToHome();
            OpenSettings("Bedroom AC");
            Run("tap EDIT DEVICE SETTINGS");
            Run("type DeviceName Nursery AC");
            Run("type Brand Haier");
            Run("type Model QHM05");
            Save();
            // Save returns to the list, where the new name must already show, and the server must
            // hold all three fields.
            WaitFor("Label: Nursery AC | Label: Modlet: Bedroom");
            Assert.Equal("Nursery AC Haier QHM05", Read(a => $"{a.FindDevice(13).Name} {a.FindDevice(13).Brand} {a.FindDevice(13).Model}"));
        }

        [Fact]
        public void A_name_the_server_refuses_shows_changes_not_saved()
        {
            LogInToHome();
            OpenSettings("Bedroom AC");
            Run("tap EDIT DEVICE SETTINGS");
            // "Window AC" already names another device in the list, so the server refuses it and
            // device 13 keeps "Bedroom AC".
            Run("type DeviceName Window AC");
            Run("tap SAVE");
            WaitFor("Changes not saved!");
            Assert.Equal("Bedroom AC", Read(a => a.FindDevice(13).Name));
        }

        [Fact]
        public void A_device_is_connected_to_a_modlet_and_disconnected()
        {
            LogInToHome();
            Run("tap Guest Room AC");
            Run("tap Continue to Device Settings");
            Run("tap MODLET: None");
            Run("tap Connect to modlet");
            WaitFor("Bedroom");
            Run("tap Bedroom");
            Save();
            // Device 17 is Guest Room AC, and 502 is the Bedroom modlet tapped above.
            WaitForServer(a => a.FindDevice(17).ModletId == 502);
            WaitFor("Label: Guest Room AC | Label: Modlet: Bedroom");

            OpenSettings("Guest Room AC");
            Run("tap MODLET: Bedroom");
            Run("tap Disconnect modlet from device");
            // Disconnecting needs a confirmation and saves without a SAVE tap. Afterwards ModletId
            // is null and the row shows "No modlet connected" again.
            Run("answer Confirm");
            WaitFor("Saved!");
            Run("answer OK");
            WaitFor("Label: Guest Room AC | Image: icon_alert_orange | Label: No modlet connected");
            Assert.Null(Read(a => a.FindDevice(17).ModletId));
        }

        [Fact]
        public void A_device_moves_to_another_location()
        {
            LogInToHome();
            OpenSettings("Bedroom AC");
            Run("tap LOCATION: Upstairs");
            Run("tap Change location");
            WaitFor("Default Location");
            Run("tap Default Location");
            Save();
            // The location is kept on modlet 502 rather than on the device, so the move shows up
            // as that modlet's LocationId changing to 10.
            Assert.Equal(10, Read(a => a.FindModlet(502).LocationId));
            OpenSettings("Bedroom AC");
            Assert.Contains("LOCATION: Default Location", Screen);
        }

        [Fact]
        public void A_device_gets_a_new_custom_type()
        {
            LogInToHome();
            OpenSettings("Bedroom AC");
            Run("tap DEVICE TYPE: Air Conditioner");
            Run("tap Change device type");
            WaitFor("Aquarium Pump");
            // The new type is saved with its own alert before the device page is saved. It
            // therefore ends up both on device 13 and in the account's DeviceTypes.
            Run("tap add");
            Run("type Name Heat Pump");
            Run("tap SAVE DEVICE TYPE");
            WaitFor("Saved!");
            Run("answer OK");
            WaitFor("Image: icon_check | Label: Heat Pump");
            Save();
            Assert.Equal("Heat Pump", Read(a => a.FindDevice(13).Type));
            Assert.True(Read(a => a.DeviceTypes.Exists(t => t.Name == "Heat Pump")));
        }

        [Fact]
        public void A_device_is_put_on_a_schedule_and_taken_off()
        {
            LogInToHome();
            OpenSettings("Bedroom AC");
            Run("tap SCHEDULE: Bedroom Nights");
            Run("tap Choose a schedule");
            WaitFor("Weekday Cooling");
            Run("tap Weekday Cooling");
            Save();
            // A device belongs to a schedule through that schedule's Devices list. The joined ids
            // being exactly "201" shows that device 13 left its previous schedule and is only in
            // Weekday Cooling.
            Assert.Equal("201", Read(a => string.Join(",", a.Schedules.Where(x => x.Devices.Exists(d => d.Id == 13)).Select(x => x.ScheduleId))));

            OpenSettings("Bedroom AC");
            Run("tap SCHEDULE: Weekday Cooling");
            Run("tap Remove schedule");
            // Removing the schedule saves without a SAVE tap, so only the alert is answered.
            BackToList();
            Assert.False(Read(a => a.Schedules.Exists(x => x.Devices.Exists(d => d.Id == 13))));
        }

        [Fact]
        public void A_device_is_deleted()
        {
            LogInToHome();
            OpenSettings("Living Room TV");
            Run("tap DELETE DEVICE");
            Run("answer Confirm");
            BackToList();
            Assert.DoesNotContain("Living Room TV", Screen);
            Assert.Null(Read(a => a.FindDevice(12)));
        }

        [Fact]
        public void Devices_are_opted_out_from_the_banner_on_the_devices_tab()
        {
            LogInToHome();
            Run("tap DRBannerLabel");
            WaitFor("Upcoming event");
            Run("answer Opt Out");
            // WaitFor returns the screen, and its navigation line shows the opt-out page pushed
            // above the Devices page.
            Assert.Contains("Navigation: DevicesPage \"Devices\" > DROptOutPage", WaitFor("Image: icon_check_gray | Label: Dehumidifier"));
            Run("tap Bedroom AC");
            Run("tap Office Fan");
            Run("tap OPT OUT");
            Run("answer Yes");
            WaitFor("2 devices opted out.");
            // Only the two tapped devices, 13 and 14, are opted out, while device 11, left
            // unselected, stays opted in.
            Assert.True(Read(a => !a.FindDevice(13).OptedIn && !a.FindDevice(14).OptedIn && a.FindDevice(11).OptedIn));
        }

        [Fact]
        public void A_device_is_opted_out_of_a_running_event_from_another_tab()
        {
            // Because the event is running, Usage's icon_dr raises "Event in progress!" instead of
            // the upcoming-event alert.
            Change(s => s.DemandResponse.StartUtc = DateTime.UtcNow.AddMinutes(-30));
            LogInToHome();
            Run("tap Usage");
            Run("tap icon_dr");
            WaitFor("Alert: \"Event in progress!\"");
            Run("answer Opt Out");
            WaitFor("== DROptOutPage");
            Run("tap Bedroom AC");
            Run("tap OPT OUT");
            Run("answer Yes");
            WaitFor("1 device opted out.");
            Run("answer OK");
            // After the opt-out, the row's event label is replaced by "Device is Opted Out".
            WaitFor("Label: Bedroom AC | Label: Modlet: Bedroom | Image: icon_dr | Label: Device is Opted Out");
        }

        /// <summary>
        /// Runs the phone's loop until done holds or 15 seconds pass, then asserts done, so a
        /// condition still false at the limit fails the test.
        /// </summary>
        private void WaitForServer(Func<Account, bool> done)
        {
            Phone.Loop.RunUntil(() => Read(done), TimeSpan.FromSeconds(15));
            Assert.True(Read(done));
        }

        /// <summary>
        /// Opens a device's settings from the Devices tab.
        /// </summary>
        private void OpenSettings(string device)
        {
            WaitFor(device);
            Run($"tap {device}");
            // Waits for the settings title that names the device, so the next taps land on that
            // page rather than on the list.
            WaitFor($"== DeviceSettings \"{device}\"");
        }

        /// <summary>
        /// Saves a settings page and returns to the Devices tab, which reloads.
        /// </summary>
        private void Save()
        {
            Run("tap SAVE");
            BackToList();
        }

        /// <summary>
        /// Answers the "Saved!" alert and waits for the Devices tab, which reloads.
        /// </summary>
        private void BackToList()
        {
            WaitFor("Saved!");
            Run("answer OK");
            WaitFor("== DevicesPage");
        }
    }
}
