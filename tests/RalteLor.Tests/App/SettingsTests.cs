/*
 * Checks the side menu's settings and support pages: saving the temperature unit and the
 * electricity price, refusing a price that is not a number, and the links each page opens.
 * Phone.OpenedUris records the links the app opened, and the current page's named labels are
 * inspected directly for the selected unit's colour.
 */
using Xamarin.Forms;
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// The settings page and the support page of the side menu.
    /// </summary>
    public class SettingsTests : AppTest
    {
        [Fact]
        public void The_unit_and_the_price_are_saved_and_read_back_and_the_agreement_opens()
        {
            LogInToHome();
            OpenFromMenu("Settings");
            WaitFor("Label#ElecCost: $0.20");
            Run("tap °C");
            WaitFor("Alert: \"Saved!\"");
            Run("answer OK");
            Run("tap Electricity Cost ($/kWh)");
            // A price of 0.1349 is later shown rounded as $0.13.
            Run("type ElecCostEntry 0.1349");
            Run("tap SAVE");
            WaitFor("Alert: \"Saved!\"");
            Run("answer OK");
            Run("tap Software Terms");
            Assert.Equal("http://www.vendor.example/user-agreement", Phone.OpenedUris.Single().ToString());

            OpenFromMenu("Home");
            // The Celsius choice reaches Home, where the 72 °F target shows as 22°.
            WaitFor("Label#SetTempLabel: 22°");
            OpenFromMenu("Settings");
            WaitFor("Label#ElecCost: $0.13");
            // The selected unit's label uses the Apple resource colour and the other unit's does
            // not.
            var apple = (Color)Application.Current.Resources["Apple"];
            Assert.Equal(apple, ((Label)Phone.CurrentPage.FindByName("Celsius")).TextColor);
            Assert.NotEqual(apple, ((Label)Phone.CurrentPage.FindByName("Fahrenheit")).TextColor);
        }

        [Fact]
        public void A_price_that_is_not_a_number_is_refused()
        {
            LogInToHome();
            OpenFromMenu("Settings");
            Run("tap Electricity Cost ($/kWh)");
            Run("type ElecCostEntry cheap");
            Run("tap SAVE");
            WaitFor("Alert: \"Please enter a value in dollars and cents.\"");
        }

        [Fact]
        public void Support_opens_the_phone_mail_and_web_links_and_an_offline_modlet_leads_there()
        {
            LogInToHome();
            OpenFromMenu("Support");
            Run("tap Call support");
            Run("tap Email us a question");
            Run("tap Online resources");
            // The opened links must appear in the order their rows were tapped.
            Assert.Equal(new[] { "tel:18005550100", "mailto:support@helpdesk.example", "https://support.helpdesk.example/" },
                Phone.OpenedUris.Select(u => u.ToString()));

            OpenFromMenu("Home");
            Run("tap Dehumidifier");
            WaitFor("Modlet is Offline");
            Run("tap CONTACT SUPPORT");
            Assert.Contains("== SupportPage \"Support\" ==", Screen);
        }
    }
}
