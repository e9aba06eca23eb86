/*
 * Static helpers that turn schedule times and weekdays into display strings and back. Times are
 * TimeSpans from midnight, formatted by adding them to today's date. Weekdays are DayOfWeek values
 * used as indices from 0 (Sunday) to 6 (Saturday) and wrapped around the week. The helpers share
 * no state and can be called in any order.
 */
using System;

using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Common
{
    public class ScheduleFormatConverters
    {
        /// <summary>
        /// Adding the span to today's midnight lets DateTime format it; e.g. 13:05 gives "1:05 PM".
        /// </summary>
        public static string GetTimeStr(TimeSpan timeSpan)
        {
            var dateTime = DateTime.Today;
            dateTime += timeSpan;
            return dateTime.ToString("h:mm tt");
        }

        /// <summary>
        /// Places the event in the current Sunday-to-Saturday week: today's date plus the event
        /// time, shifted by the weekday difference. E.g. on a Wednesday, a Monday 7:00 event moves
        /// back 2 days, so the result can lie in the past.
        /// </summary>
        public static DateTime EventToDateTime(ScheduleEventViewModel ev)
        {
            DateTime time = DateTime.Today;

            time += ev.EventTime;

            if (time.DayOfWeek != ev.DayOfWeek)
            {
                time = time.AddDays((int)ev.DayOfWeek - (int)time.DayOfWeek);
            }

            return time;
        }

        /// <summary>
        /// Converts a 12-hour reading to a span from midnight: 12 AM becomes 0 hours, other AM
        /// hours and 12 PM keep their hour, and other PM hours gain 12, so 3 PM gives 15:00.
        /// </summary>
        public static TimeSpan GetTimeSpanFromAmPm(int hour, int minute, bool isAM)
        {
            if (isAM && hour == 12)
            {
                return new TimeSpan(0, minute, 0);
            }

            else if (isAM && hour != 12 || !isAM && hour == 12)
            {
                return new TimeSpan(hour, minute, 0);
            }

            return new TimeSpan(hour + 12, minute, 0);
        }

        /// <summary>
        /// Gives the 12-hour display hour: 0 becomes "12" and 13 to 23 lose 12, so 15 gives "3".
        /// </summary>
        public static string GetAmPmHourStr(TimeSpan time)
        {
            int hour = time.Hours;

            if (hour > 12)
            {
                hour -= 12;
            }
            else if (hour == 0)
            {
                hour = 12;
            }

            return hour.ToString();
        }

		/// <summary>
		/// Pads single-digit minutes, so 5 gives "05".
		/// </summary>
		public static string GetMinuteFormattedStr(TimeSpan time)
		{
			int minute = time.Minutes;

			if (minute < 10)
			{
				return "0" + minute.ToString();
			}

			return minute.ToString();
		}

		public static bool IsAM(TimeSpan time)
        {
            return time.Hours < 12;
        }

        /// <summary>
        /// Returns the next weekday index, wrapping Saturday (6) to Sunday (0).
        /// </summary>
        public static int AddDay(DayOfWeek day)
        {
            var returnDay = (int)day + 1;
            if (returnDay > 6)
                returnDay -= 7;
            return returnDay;
        }

        /// <summary>
        /// Returns the previous weekday index, wrapping Sunday (0) to Saturday (6).
        /// </summary>
        public static int SubtractDay(DayOfWeek day)
        {
            var returnDay = (int)day - 1;
            if (returnDay < 0)
                returnDay += 7;
            return returnDay;
        }

        public static string GetWeekdayAbbreviationFromIndex(int index)
        {
            switch (index)
            {
                case 0: return "Sun";
                case 1: return "Mon";
                case 2: return "Tue";
                case 3: return "Wed";
                case 4: return "Thu";
                case 5: return "Fri";
                case 6: return "Sat";
                // Indices outside 0 to 6 fall back to "Sun".
                default: return "Sun";
            }
        }

        /// <summary>
        /// Writes the AM/PM marker only once when both ends share it: 1:00 PM to 3:30 PM gives
        /// "1:00 - 3:30 PM", while 11:00 AM to 1:00 PM keeps both markers.
        /// </summary>
        public static string GetDRTimeRange(DateTime start, DateTime end)
        {
            var result = "";

            if (start.ToString("tt") == end.ToString("tt"))
            {
                result += start.ToString("h:mm");
            }
            else
            {
                result += start.ToString("h:mm tt");
            }

            result += " - " + end.ToString("h:mm tt");

            return result;
        }

        /// <summary>
        /// Prefers the smart AC's modlet reading time when present, otherwise the device's own,
        /// each with its own label prefix.
        /// </summary>
        public static string GetOfflineDeviceLastOnlineTime(Models.MobileViewModels.DeviceViewModel device)
        {
            string lastOnline = "";
            DateTime? updateTime = null;

            if (device.smartACVM != null && device.smartACVM.Modlet?.LastReadingTime != null)
            {
                updateTime = device.smartACVM.Modlet.LastReadingTime;
                lastOnline = "Last modlet contact: ";
            }
            else if (device.deviceVM != null && device.deviceVM.LastReadingTime != null)
            {
                updateTime = device.deviceVM?.LastReadingTime;
                lastOnline = "Last time connected: ";
            }

            // A year of 2008 or earlier counts as no contact at all and yields "Never".
            if (updateTime != null && updateTime.Value.Year > 2008)
            {
                // Readings within the last 24 hours show local date and time; older ones show only
                // the date, without conversion to local time.
                if (updateTime.Value > DateTime.UtcNow.AddHours(-24))
                {
                    lastOnline += updateTime.Value.ToLocalTime().ToString("MM/dd/yy h:mm tt");
                }
                else
                {
                    lastOnline += updateTime.Value.ToString("MM/dd/yy");
                }
            }
            else
            {
                lastOnline = "Last time connected: Never";
            }

            return lastOnline;
        }

        public static string GetPossessiveName(string name)
        {
            // Names ending in s, in either case, take only an apostrophe: "James" gives "James'",
            // "Anna" gives "Anna's".
            if (name.ToLower().EndsWith("s", System.StringComparison.CurrentCulture))
            {
                return name + "'";
            }

            return name + "'s";
        }
    }
}
