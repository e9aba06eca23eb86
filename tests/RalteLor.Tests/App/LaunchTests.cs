/*
 * Checks the app's start-up on the simulated phone: which activity ends up running, the welcome
 * page and its status-bar colour, stored properties surviving a relaunch, and the Wi-Fi name
 * reported by the network service.
 */
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Droid;
using Xunit;

namespace RalteLor.Tests.App
{
    public class LaunchTests : AppTest
    {
        [Fact]
        public void The_launcher_splash_starts_MainActivity_which_shows_the_welcome_page()
        {
            Assert.IsType<MainActivity>(Phone.Activity);
            // MainActivity.Instance must refer to the very activity that is running.
            Assert.Same(MainActivity.Instance, Phone.Activity);
            var screen = Screen;
            Assert.Contains("Button: <LOG IN>", screen);
            Assert.Contains("Button: <CREATE AN ACCOUNT>", screen);
            Assert.Contains("[status bar #FF6E6E6E]", screen);
        }

        [Fact]
        public void A_relaunch_keeps_the_stored_properties()
        {
            Phone.Do(() => AppProperties.SetProperties(new Dictionary<string, object> { ["Username"] = Email }));

            Run("relaunch");

            // The property must still be there after the relaunch.
            Assert.Equal(Email, AppProperties.GetProperty("Username"));
            Assert.Contains("Button: <LOG IN>", Screen);
        }

        [Fact]
        public void The_wifi_service_names_the_joined_network_and_nothing_when_none_matches()
        {
            Run("wifi HomeNet");
            // The joined network's name comes back wrapped in quotes, and an empty string comes
            // back when none is joined.
            Assert.Equal("\"HomeNet\"", Mobile.Views.App.NetworkStateService.GetWifiSSID());

            Run("wifi");
            Assert.Equal("", Mobile.Views.App.NetworkStateService.GetWifiSSID());
        }
    }
}
