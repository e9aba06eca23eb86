/*
 * Drives the app end to end through text commands to the phone ("tap", "type", "pick", "answer",
 * "relaunch", "offline", "back"), and blocks with WaitFor until expected text is on the screen.
 * Registration always runs StartRegistration first, then optionally the key and EnterDetails
 * steps, then FinishRegistration. Codes and temporary passwords are read from the backend's mail
 * outbox with MailedCode.
 */
using RalteLor.Mobile.Views.Home;
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// Start and resume, log in, SMS consent, forgotten password, register, log out.
    /// </summary>
    public class AccountTests : AppTest
    {
        [Fact]
        public void After_a_login_a_relaunch_goes_straight_home()
        {
            Assert.Contains("== WelcomePage ==", Screen);
            LogInToHome();

            // The relaunch restarts the app on the same phone. Reaching HomeLayout without logging
            // in again shows the login was stored.
            Run("relaunch");

            Assert.IsType<HomeLayout>(Phone.App.MainPage);
            WaitFor("Window AC");
        }

        [Fact]
        public void A_wrong_password_shows_the_apps_message_and_the_right_one_logs_in()
        {
            LogIn(password: "wrong");
            WaitFor("Incorrect username or password. Please try again.");
            // The alert must be dismissed before typing. Only the password is retyped, so the
            // username entry must keep its value.
            Run("answer OK");

            Run($"type Password {Password}");
            Run("tap Login");
            WaitFor("Get text notifications!");
        }

        [Fact]
        public void Consent_to_texts_is_saved_and_not_asked_again()
        {
            LogIn();
            WaitFor("Get text notifications!");
            // Continue opens the consent form. Decline and SUBMIT then save the refusal, which the
            // backend must keep for the next login.
            Run("answer Continue");
            Run("tap Decline");
            Run("tap SUBMIT");
            WaitFor("Saved!");
            Run("answer OK");
            WaitFor("Window AC");

            OpenFromMenu("Logout");
            LogIn();
            WaitFor("Window AC");
            // The second login goes straight to the devices. No alert at all means the consent
            // prompt was not shown again.
            Assert.Empty(Phone.Alerts);
        }

        [Fact]
        public void A_mailed_temporary_password_sets_a_new_one_and_a_wrong_one_is_refused()
        {
            Run("tap LOG IN");
            Run("tap Get help signing in.");
            Run($"type Email {Email}");
            Run("tap NEXT");
            WaitFor("Temporary password sent over email");
            // A wrong temporary password is submitted first, together with a valid new password,
            // so the refusal comes from the temporary password alone.
            Run("type TempPassword nottheone");
            Run("type NewPassword NewBreeze8");
            Run("type ConfirmPassword NewBreeze8");
            Run("tap SUBMIT");
            WaitFor("The temporary password looks incorrect.");
            Run("answer OK");

            // MailedCode takes the last word of the newest mail to this address, which is the
            // temporary password sent above. The new passwords typed earlier are still in their
            // entries.
            Run($"type TempPassword {MailedCode(Email)}");
            Run("tap SUBMIT");
            WaitFor("Saved!");
            Run("answer OK");

            // The consent prompt shows after this login because this test never answered it.
            LogIn(password: "NewBreeze8");
            WaitFor("Get text notifications!");
        }

        [Fact]
        public void A_utility_customer_registers_and_is_logged_in()
        {
            // A utility customer goes from verification straight to the time zone page, with no
            // key and no details page.
            StartRegistration("ben@example.com", "My utility company");
            WaitFor("Select your Time Zone");
            FinishRegistration();
        }

        [Fact]
        public void A_business_registers_with_its_quick_key()
        {
            StartRegistration("dan@acme.example", "Other");
            Run("type QuickKey 48213");
            Run("tap NEXT");
            // Time zones that could not load offline load once the phone is back online.
            Run("offline");
            EnterDetails();
            // The dropdown line ends right after the colon, so no time zone is selected while
            // offline.
            Assert.Contains("Picker#Dropdown: \n", Screen);
            Run("online");
            // Going back and pressing NEXT again re-enters the time zone page now that the phone
            // is online.
            Run("back");
            Run("tap NEXT");
            WaitFor("Picker#Dropdown: Eastern Standard Time");
            FinishRegistration();
        }

        [Fact]
        public void An_unknown_quick_key_asks_for_the_registration_key_and_a_used_key_is_refused()
        {
            StartRegistration("dan@acme.example", "Other");
            Run("type QuickKey 11111");
            Run("tap NEXT");
            WaitFor("It looks like we'll need your full registration key:");

            // TypeKey fills one entry per dash-separated group, Entry1 to Entry5.
            TypeKey("USED0-KEY00-BOLT0-GARAG-00003");
            Run("tap NEXT");
            WaitFor("This registration key has already been used");
            Run("answer OK");

            TypeKey("R9T4X-GREEN-LEAF0-CAFE0-00002");
            Run("tap NEXT");
            EnterDetails();
            FinishRegistration();
        }

        [Fact]
        public void A_wrong_verification_code_is_refused()
        {
            // Passing a code replaces the mailed one, so the verification step fails.
            StartRegistration("ben@example.com", "My utility company", "ZZZZZZ");
            WaitFor("Invalid code. Please try again or contact support for assistance.");
        }

        [Fact]
        public void Log_out_returns_to_the_welcome_page_and_forgets_the_login()
        {
            LogInToHome();
            OpenFromMenu("Logout");
            Assert.Contains("== WelcomePage ==", Screen);

            // The welcome page after a relaunch shows that logout cleared the stored login.
            Run("relaunch");
            Assert.Contains("== WelcomePage ==", Screen);
        }

        /// <summary>
        /// Stops right after the verification code is submitted, so each caller waits for the page
        /// that should follow. A null code uses the one mailed to the address.
        /// </summary>
        private void StartRegistration(string email, string receivedThrough, string code = null)
        {
            Run("tap CREATE AN ACCOUNT");
            Run($"type Email {email}");
            Run($"pick Dropdown {receivedThrough}");
            Run("tap NEXT");
            WaitFor("Check your email to receive your verification code");
            Run("tap NEXT");
            Run($"type VerificationCode {code ?? MailedCode(email)}");
            Run("tap NEXT");
        }

        private void TypeKey(string key)
        {
            // Splitting at each dash maps a group of five parts to Entry1 to Entry5 in order.
            var parts = key.Split('-');
            for (int i = 0; i < parts.Length; i++)
            {
                Run($"type Entry{i + 1} {parts[i]}");
            }
        }

        /// <summary>
        /// Fills the business's personal details from the "Your Information" page and ends on the
        /// time zone page.
        /// </summary>
        private void EnterDetails()
        {
            WaitFor("Your Information");
            Run("type FirstName Dan");
            Run("type LastName Moss");
            Run("type StreetAddress 5 Elm St");
            Run("type City Albany");
            Run("type ZipCode 12207");
            Run("tap NEXT");
            WaitFor("Select your Time Zone");
        }

        /// <summary>
        /// Accepts the offered time zone, sets a password and closes the consent prompt, ending on
        /// the Devices page.
        /// </summary>
        private void FinishRegistration()
        {
            Run("tap NEXT");
            Run("type NewPassword Summer2026");
            Run("type ConfirmPassword Summer2026");
            Run("tap SUBMIT");
            WaitFor("You have successfully created an account!");
            Run("tap DONE");
            WaitFor("Get text notifications!");
            Run("answer Close");
            WaitFor("== DevicesPage");
        }
    }
}
