using Backend;
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// Add a modlet over its own Wi-Fi, troubleshoot one that did not connect, pair a
    /// thermostat remote. The plug's setup network is "modletBN_…"; it sees HomeNet (sunflower42).
    /// </summary>
    public class CommissioningTests : AppTest
    {
        /// <summary>
        /// Joining this network is what lets setup reach Select Network, as the off-Wi-Fi test
        /// shows.
        /// </summary>
        private const string PlugWifi = "modletBN_WiFi_7D15";

        [Fact]
        public void A_new_modlet_joins_the_home_network_and_its_new_device_shows_on_the_devices_tab()
        {
            LogInToHome();
            JoinPlugAndSubmit("sunflower42");
            WaitFor("Configure Your Modlet");
            // Picks the Upstairs location for the new modlet.
            Run("tap Default Location");
            Run("tap Upstairs");
            Run("tap SUBMIT");
            Run("type modletNameEntry Porch");
            Run("tap SAVE MY MODLET");

            Run("tap Guest Room AC");
            Run("tap ADD NEW DEVICE");
            Run("type deviceNameEntry Patio Heater");
            Run("tap Air Conditioner");
            // Opens the new-type page, where Outdoor Heater is named and saved before returning.
            Run("tap ADD NEW DEVICE TYPE");
            Run("type Name Outdoor Heater");
            Run("tap SAVE DEVICE TYPE");
            Run("tap SUBMIT");
            Run("tap SUBMIT");
            Run("tap SUBMIT");
            Run("tap SAVE MY DEVICE");
            WaitFor("Have your thermostat remote in hand");
            // Remote pairing is skipped, so no thermostat search runs in this test.
            Run("tap SKIP THIS STEP");
            Run("answer CONFIRM");
            // Reloads the Devices tab so the new device appears.
            Run("refresh");

            Assert.Contains("Label: Patio Heater | Label: Modlet: Porch", WaitFor("Patio Heater"));
            var modlet = Read(a => a.FindModletByMac("157DC24100A21300"));
            Assert.Equal(11, modlet.LocationId);
            // The device must be stored with the new type and linked to the modlet found by MAC
            // above.
            Assert.Contains(Read(a => a.Devices.ToList()), d => d.Name == "Patio Heater" && d.Type == "Outdoor Heater" && d.ModletId == modlet.Id);
        }

        [Fact]
        public void A_type_tapped_before_the_new_type_page_is_opened_and_left_stays_picked()
        {
            LogInToHome();
            JoinPlugAndSubmit("sunflower42");
            WaitFor("Configure Your Modlet");
            Run("type modletNameEntry Porch");
            Run("tap SAVE MY MODLET");

            Run("tap Guest Room AC");
            Run("tap ADD NEW DEVICE");
            Run("type deviceNameEntry Patio Fan");
            Run("tap Air Conditioner");
            // Fan replaces Air Conditioner as the pick before the new-type page is opened and left
            // without saving.
            Run("tap Fan");
            Run("tap ADD NEW DEVICE TYPE");
            Run("tap icon_arrow_left_full.png");
            Run("tap SUBMIT");
            Run("tap SUBMIT");
            Run("tap SUBMIT");
            Run("tap SAVE MY DEVICE");
            WaitFor("Have your thermostat remote in hand");

            // The earlier Fan pick survives the visit.
            Assert.Contains(Read(a => a.Devices.ToList()), d => d.Name == "Patio Fan" && d.Type == "Fan");
        }

        [Fact]
        public void A_known_modlet_rejoins_and_pairs_the_remote_near_it()
        {
            Change(s =>
            {
                var account = s.FindAccount(Email);
                // Gives the account a modlet with the plug's cloud MAC, so setup finds a known
                // modlet and restores its settings; device 17 moves onto its channel 1, and
                // RemoteNear is set for this test's pairing, which must reach CONGRATULATIONS!.
                account.Modlets.Add(new Modlet { Id = 505, Name = "Porch", Mac = s.Plug.CloudMac, LocationId = 11, RemoteNear = true });
                account.FindDevice(17).ModletId = 505;
                account.FindDevice(17).Channel = 1;
            });
            LogInToHome();
            JoinPlugAndSubmit("sunflower42");
            WaitFor("Your previous settings have been restored!");
            Run("answer Continue");
            WaitFor("Have your thermostat remote in hand");

            PairRemote();
            // Allows 30 seconds instead of the default 15.
            WaitFor("CONGRATULATIONS!", 30);
            Run("tap FINISH");
            Run("refresh");

            // The restored device row now names the Porch modlet.
            Assert.Contains("Label: Guest Room AC | Label: Modlet: Porch | Image: icon_alert_orange | Switch: off | Image: icon_arrow_right_apple | Label: 77°", WaitFor("Guest Room AC"));
        }

        [Fact]
        public void Off_the_plugs_wifi_the_app_asks_to_join_it()
        {
            LogInToHome();
            // On the home network instead of the plug's, setup ends at Check Your Connection.
            Run("wifi HomeNet");
            Run("tap add");
            StartSetup();
            WaitFor("Check Your Connection", 30);
            Run("answer Ok");

            Run($"wifi {PlugWifi}");
            // Once the phone joins the plug's network, setup moves on to network selection.
            WaitFor("Select Network");
        }

        [Fact]
        public void A_wrong_wifi_password_leads_to_troubleshooting_and_starting_again_succeeds()
        {
            LogInToHome();
            // A wrong password; the troubleshooting question is allowed up to 70 seconds to
            // appear.
            JoinPlugAndSubmit("sunflower24");
            WaitFor("QUICK QUESTION", 70);

            Run("tap NO");
            Assert.Contains("The firmware is still downloading.", Screen);
            // The back arrow returns to the question so each answer path can be tried in turn.
            Run("tap icon_arrow_left");
            Run("tap YES");
            Run("tap NO, IT'S SPINNING FASTER");
            Assert.Contains("Your modlet is still trying to join your network.", Screen);
            Run("tap icon_arrow_left");
            Run("tap YES");
            Assert.Contains("It looks like you entered the wrong password.", Screen);

            Run("tap OKAY");
            // The phone is still on the plug's Wi-Fi, so setup restarts without joining it again.
            StartSetup();
            SubmitHomeNet("sunflower42");
            WaitFor("Configure Your Modlet");
        }

        [Fact]
        public void No_remote_near_the_modlet_leads_to_page_9_whose_try_again_starts_over()
        {
            // With modlet 503's thermostat cleared, the Office Fan page is expected to offer ADD
            // REMOTE.
            Change(s => s.FindAccount(Email).FindModlet(503).Thermostat = null);
            LogInToHome();
            Run("tap Office Fan");
            WaitFor("ADD REMOTE");
            Run("tap ADD REMOTE");

            PairRemote();
            // The failed search is allowed up to 80 seconds.
            WaitFor("WE WERE UNABLE TO ADD YOUR THERMOSTAT", 80);
            Run("tap TRY AGAIN");
            // TRY AGAIN returns to the first thermostat page.
            Assert.Contains("Have your thermostat remote in hand", Screen);
        }

        private void StartSetup()
        {
            Run("tap LET'S BEGIN");
            Run("tap NEXT");
            Run("tap NEXT");
        }

        /// <summary>
        /// From the Devices tab: joins the plug's Wi-Fi, picks HomeNet and sends the password.
        /// </summary>
        private void JoinPlugAndSubmit(string password)
        {
            // The plug's Wi-Fi is joined before tapping add; otherwise setup stops at Check Your
            // Connection.
            Run($"wifi {PlugWifi}");
            Run("tap add");
            StartSetup();
            SubmitHomeNet(password);
        }

        private void SubmitHomeNet(string password)
        {
            WaitFor("Select Network");
            Run("tap HomeNet");
            Run($"type Password {password}");
            Run("tap SUBMIT");
        }

        /// <summary>
        /// Thermostat pages 1 to 5, then the search on page 7.
        /// </summary>
        private void PairRemote()
        {
            // Four NEXT taps move from page 1 to page 5, where I AM READY starts the search.
            for (int page = 1; page <= 4; page++)
            {
                Run("tap NEXT");
            }
            Run("tap I AM READY");
        }
    }
}
