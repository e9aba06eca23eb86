/*
 * Checks the rewards screens against the account's points, activities and gift-card catalogue, and
 * the event banner against the account's demand-response setting. Change alters backend data, and
 * Read confirms balances after a redemption. A shared helper walks to the password step for a
 * chosen card amount, and Skip advances the phone loop's clock without real waiting.
 */
using Xunit;

namespace RalteLor.Tests.App
{
    /// <summary>
    /// The Rewards tab, its activity history, redeeming a reward, the
    /// demand-response banner on every tab, and the background refresh of cached data.
    /// </summary>
    public class RewardsTests : AppTest
    {
        /// <summary>
        /// These are the five tabs in order. The banner tests tap through them and end on Rewards,
        /// which later WaitFor calls rely on.
        /// </summary>
        private static readonly string[] Tabs = { "Devices", "Summary", "Usage", "Schedules", "Rewards" };

        [Fact]
        public void The_rewards_tab_shows_the_points_and_the_next_event_under_its_own_status_bar()
        {
            LogInToHome();
            // The Devices tab's status-bar colour differs from the one the Rewards tab sets, and
            // switching back must restore it.
            Assert.Contains("[status bar #FF7BAD37]", Screen);

            Run("tap Rewards");
            var screen = WaitFor("Label#PointsTotal: 25,500");
            Assert.Contains("Label#LatestActivity: Took part in Cool Points Hours", screen);
            Assert.Contains("Label#DRHeader: Upcoming Event", screen);
            Assert.Contains("Label#DRDate: ", screen);
            Assert.Contains("[status bar #FF047BAB]", screen);

            Assert.Contains("[status bar #FF7BAD37]", Run("tap Devices"));
        }

        [Fact]
        public void An_account_without_a_rewards_program_has_no_rewards_tab()
        {
            Change(s => s.FindAccount(Email).RewardsProgram = null);
            LogInToHome();
            // The trailing newline shows that Schedules is the last tab, so no Rewards tab follows
            // it.
            Assert.Contains("Tabs: [Devices] | Summary | Usage | Schedules\n", Screen);
        }

        [Fact]
        public void The_activity_history_lists_the_accounts_activities_newest_first()
        {
            LogInToHome();
            Run("tap Rewards");
            Run("tap SEE ALL ACTIVITY");
            var screen = WaitFor("List#MyListView: 4 row(s)");
            // Row 0 is the newest activity, from three days ago and worth 10,000. Row 3 is the
            // oldest.
            Assert.Contains("[0] Label#Description: Took part in Cool Points Hours | Label: " + DateTime.UtcNow.Date.AddDays(-3).ToString("MM/dd/yyyy") + " | Label: 10,000", screen);
            Assert.Contains("[3] Label#Description: Welcome to Cool Points", screen);
        }

        [Fact]
        public void A_gift_card_is_redeemed_with_the_password_and_the_new_balance_is_shown()
        {
            // Redeeming $20 costs 20,000 points, so 25,500 − 20,000 leaves 5,500, and a −20,000
            // activity dated today tops the history.
            ChooseAmazonCard("20");
            WaitFor("ann@example.com");
            Run("type PasswordEntry wrong");
            Run("tap Submit & Use Points");
            // A wrong password raises an error and leaves the page open for a retry.
            WaitFor("Alert: \"Error\" The password you entered is incorrect.");
            Run("answer OK");

            Run($"type PasswordEntry {Password}");
            Run("tap Submit & Use Points");
            WaitFor("You've redeemed a reward!");
            Run("tap DONE");
            var screen = WaitFor("Label#PointsTotal: 5,500");
            Assert.Contains("Label#LatestActivity: Amazon.com $20", screen);
            Run("tap SEE ALL ACTIVITY");
            WaitFor("[0] Label#Description: Amazon.com $20 | Label: " + DateTime.UtcNow.ToString("MM/dd/yyyy") + " | Label: -20,000");
        }

        [Fact]
        public void A_card_listing_its_larger_amount_first_redeems_the_smallest_amount_it_shows_first()
        {
            // Reversing the card's amounts lists the larger one first. The redeem page still
            // offers 10,000 points first, leaving 25,500 − 10,000 = 15,500.
            Change(s => s.Catalog.GiftCards.Find(b => b.Name == "Home Depot").Rewards.Reverse());
            LogInToHome();
            Run("tap Rewards");
            Run("tap REDEEM");
            Run("tap Home Depot");
            WaitFor("The Home Depot");
            Run("tap REDEEM");
            WaitFor("Label#RedeemDescription: Use 10,000 out of 25,500 Cool Points.");
            Run("tap NEXT");
            Run($"type PasswordEntry {Password}");
            Run("tap Submit & Use Points");
            WaitFor("You've redeemed a reward!");

            Assert.Equal(15500, Read(a => a.Points));
        }

        [Fact]
        public void Points_spent_elsewhere_since_the_balance_was_shown_get_the_apps_alert()
        {
            ChooseAmazonCard("25");
            // The balance drops on the server after the page showed 25,500. The $25 card needs
            // 25,000, so the server refuses it and the 3,000 stays.
            Change(s => s.FindAccount(Email).Points = 3000);
            Run($"type PasswordEntry {Password}");
            Run("tap Submit & Use Points");
            WaitFor("Alert: \"Error\" You do not have enough Cool Points for this reward: it needs 25,000 and you have 3,000.");
            Assert.Equal(3000, Read(a => a.Points));
        }

        [Fact]
        public void The_banner_shows_an_upcoming_event_on_every_tab_and_its_tap_leads_to_the_opt_out_page()
        {
            LogInToHome();
            foreach (var tab in Tabs)
            {
                Assert.Contains("Label#DRBannerLabel: Cool Points Hours ", Run($"tap {tab}"));
            }
            Run("tap DRBannerLabel");
            WaitFor("Alert: \"Upcoming event\" Cool Points Hours are ");
            Run("answer Opt Out");
            WaitFor("== DROptOutPage");
            // The opt-out page opens under the Devices tab even though the loop last tapped
            // Rewards.
            Assert.Contains("Tabs: [Devices]", Screen);
        }

        [Fact]
        public void Without_an_event_no_tab_shows_a_banner_and_the_rewards_tab_says_so()
        {
            Change(s => s.DemandResponse = null);
            LogInToHome();
            foreach (var tab in Tabs)
            {
                Assert.DoesNotContain("DRBannerLabel", Run($"tap {tab}"));
            }
            // The loop ends on Rewards, whose header turns plural with no event, and tapping its
            // event icon raises no alert.
            WaitFor("Label#DRHeader: Upcoming Events");
            Run("tap icon_dr");
            Assert.Empty(Phone.Alerts);
        }

        [Fact]
        public void The_refresh_timer_marks_cached_data_stale_and_is_stopped_while_the_app_sleeps()
        {
            LogInToHome();
            Run("tap Rewards");
            WaitFor("Label#PointsTotal: 25,500");
            // The server gains 500 points while the page still shows 25,500.
            Change(s => s.FindAccount(Email).Points += 500);

            // Twenty minutes spent asleep do not mark the cache stale, because the timer is
            // stopped, so the old 25,500 still shows after resuming.
            Run("sleep");
            Skip(20);
            Run("resume");
            Run("tap Devices");
            Assert.Contains("Label#PointsTotal: 25,500", Run("tap Rewards"));

            // Fifteen more awake minutes do mark it stale, and the next visit fetches 26,000.
            Skip(15);
            Run("tap Devices");
            Run("tap Rewards");
            WaitFor("Label#PointsTotal: 26,000");
        }

        private void ChooseAmazonCard(string dollars)
        {
            LogInToHome();
            Run("tap Rewards");
            Run("tap REDEEM");
            Run("tap Amazon.com");
            WaitFor("Amazon.com Gift Card");
            Run("tap REDEEM");
            // The page starts at the card's smallest amount, 5,000 points, before the picker
            // chooses the dollar value.
            WaitFor("Label#RedeemDescription: Use 5,000 out of 25,500 Cool Points.");
            Run("tap pickerImageButton");
            Run($"pick picker {dollars}");
            Run("tap NEXT");
        }

        /// <summary>
        /// The part of the phone's "wait" that is skipped ahead, without the real half minute.
        /// </summary>
        private void Skip(int minutes)
        {
            Phone.Loop.Skip(TimeSpan.FromMinutes(minutes));
            Phone.Settle();
        }
    }
}
