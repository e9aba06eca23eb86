/*
 * One switch point in a weekly schedule. Events sort by day, then by time of day.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public struct ClientScheduleEvent : IComparable<ClientScheduleEvent>
    {
        public DayOfWeek DayOfWeek;
        public TimeSpan TimeOfDay;
        public bool IsPoweredOn;

        public ClientScheduleEvent(DayOfWeek dayOfWeek, TimeSpan timeOfDay, bool isPoweredOn)
        {
            this.DayOfWeek = dayOfWeek;
            this.TimeOfDay = timeOfDay;
            this.IsPoweredOn = isPoweredOn;
        }

        /// <summary>
        /// Compares DayOfWeek first, where Sunday is 0, and then TimeOfDay. For example, Monday
        /// 09:00 sorts before Tuesday 06:00, and Monday 06:00 sorts before Monday 09:00. The same
        /// day and time return 0 whatever IsPoweredOn is.
        /// </summary>
        public int CompareTo(ClientScheduleEvent other)
        {
            if (this.DayOfWeek < other.DayOfWeek)
            {
                return -1;
            }
            else if (other.DayOfWeek < this.DayOfWeek)
            {
                return 1;
            }
            else
            {
                return this.TimeOfDay.CompareTo(other.TimeOfDay);
            }
        }
    }

}
