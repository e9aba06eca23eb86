/*
 * Checks the text and status strings of schedule-override items, built from a timeout, a send time
 * and an optional acknowledgement time relative to now.
 */
using RalteLor.API.Models.MyModlet;
using Xunit;

namespace RalteLor.Tests.ApiModels
{
    public class ScheduleOverrideTests
    {
        [Fact]
        public void An_override_being_sent_shows_its_timeout_and_when_it_was_sent()
        {
            var started = DateTime.UtcNow.AddMinutes(-2);
            // A timeout of 90 prints as 01:30, and there is no acknowledgement yet.
            var item = new ScheduleOverrideAcknowledgedItem(90, started, null);

            Assert.Equal("01:30", item.TimeoutStrRepresentation);
            // The "r" format is RFC 1123.
            Assert.Equal("Sent to client at: " + started.ToString("r"), item.SentToClientAt);
            Assert.Equal(string.Empty, item.AcknowledgedAt);
            Assert.Equal("Sending...", item.Status());
        }

        [Fact]
        public void No_timeout_reads_as_Never()
        {
            Assert.Equal("Never", new ScheduleOverrideItem(0).ToString());
        }

        /// <summary>
        /// Sent 11 minutes ago without acknowledgement is a failure, acknowledged 5 minutes ago
        /// reads Sent, and acknowledged 15 minutes ago shows no status.
        /// </summary>
        [Theory]
        [InlineData(11, null, "Failed.  Please try again.")]
        [InlineData(20, 5, "Sent")]
        [InlineData(30, 15, "")]
        public void Status_follows_the_ten_minute_window(int? startedMinutesAgo, int? ackedMinutesAgo, string expected)
        {
            var now = DateTime.UtcNow;
            var item = new ScheduleOverrideAcknowledgedItem(60,
                startedMinutesAgo.HasValue ? now.AddMinutes(-startedMinutesAgo.Value) : null,
                ackedMinutesAgo.HasValue ? now.AddMinutes(-ackedMinutesAgo.Value) : null);

            Assert.Equal(expected, item.Status());
        }

        [Fact]
        public void An_acknowledged_override_tells_when_with_its_timeout()
        {
            var acked = new DateTime(2024, 7, 15, 13, 5, 0, DateTimeKind.Utc);
            var item = new ScheduleOverrideAcknowledgedItem(30, acked.AddMinutes(-1), acked);

            // A UTC DateTime in "r" format prints with GMT.
            Assert.Equal("Acknowledged at: Mon, 15 Jul 2024 13:05:00 GMT", item.AcknowledgedAt);
            // FormatToString puts the timeout text, a space, then the given text.
            Assert.Equal("00:30 Acknowledged at: Mon, 15 Jul 2024 13:05:00 GMT", item.FormatToString(item.AcknowledgedAt));
        }
    }
}
