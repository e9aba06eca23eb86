/*
 * Formats a schedule override timeout for display and reports how far the override has got in
 * reaching a client. ScheduleOverrideItem turns the minute count into "Never" or an hh:mm string.
 * ScheduleOverrideAcknowledgedItem adds two optional times: when the override was sent and when
 * the client acknowledged it. Status() compares these times with DateTime.UtcNow against a fixed
 * 10-minute window, so the stored times must be UTC for the result to hold.
 */
using System;

namespace RalteLor.API.Models.MyModlet
{
    public class ScheduleOverrideItem
    {
        public ScheduleOverrideItem(int timeout)
        {
            OverrideTimeout = timeout;
        }

        /// <summary>
        /// 15 -> 240 mins (4 hours)
        /// </summary>
        public int OverrideTimeout { get; set; }

        public string TimeoutStrRepresentation { get { return ToString(); } }

        public override string ToString()
        {
            // Both -1 and 0 mean no timeout. Any other value is shown as hours and minutes, so 90
            // becomes "01:30". The hh pattern prints only the hours part, so 24 hours or more
            // loses its days.
            if (OverrideTimeout == -1 || OverrideTimeout == 0)
                return "Never";

            return TimeSpan.FromMinutes(OverrideTimeout).ToString(@"hh\:mm");
        }
    }

    public class ScheduleOverrideAcknowledgedItem : ScheduleOverrideItem
    {
        private readonly DateTime? acknowledgedAt;
        private readonly DateTime? started;
        /// <summary>
        /// A single 10-minute window decides between Sent, Sending and Failed.
        /// </summary>
        private readonly TimeSpan clientCommunicationTimeout = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Timeout -1 shows as "Never", and with no times set Status() returns empty.
        /// </summary>
        public ScheduleOverrideAcknowledgedItem()
             : base(-1)
        {
            acknowledgedAt = null;
            started = null;
        }

        public ScheduleOverrideAcknowledgedItem(int timeout, DateTime? started, DateTime? ackedAt)
            : base(timeout)
        {
            acknowledgedAt = ackedAt;
            this.started = started;
        }
        

        public string AcknowledgedAt 
        {
            get
            {
                if (!acknowledgedAt.HasValue)
                    return string.Empty;

                // The "r" pattern formats the value as it is and labels it GMT.
                return "Acknowledged at: " + acknowledgedAt.Value.ToString("r");
            }
        }

        public string SentToClientAt
        {
            get
            {
                if (!started.HasValue)
                    return string.Empty;

                return "Sent to client at: " + started.Value.ToString("r");
            }
        }

        public string FormatToString(string ackString)
        {
            return ToString() + " " + ackString;
        }

        public string Status()
        {
            var now = DateTime.UtcNow;
            // The checks run in this order. An acknowledgement counts as Sent only for 10 minutes;
            // for example, acknowledged at 12:03, it is "Sent" at 12:12 and empty at 12:14.
            // Without an acknowledgement, started at 12:00 gives "Sending..." at 12:05 and
            // "Failed" at 12:11. Landing exactly on the boundary, or having no start time, falls
            // through to empty.
            if (acknowledgedAt.HasValue && acknowledgedAt.Value + clientCommunicationTimeout > now)
                return "Sent";

            if (started.HasValue && !acknowledgedAt.HasValue && started.Value + clientCommunicationTimeout < now)
                return "Failed.  Please try again.";

            if (started.HasValue && !acknowledgedAt.HasValue && started.Value + clientCommunicationTimeout > now)
                return "Sending...";

            return string.Empty;
        }
    }
}
