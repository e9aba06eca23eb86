using System;

namespace RalteLor.API.Models
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Midnight of the latest <paramref name="startOfWeek"/> day on or before the given date.
        /// </summary>
        public static DateTime StartOfWeek(this DateTime date, DayOfWeek startOfWeek)
        {
            int daysSinceStart = (7 + (date.DayOfWeek - startOfWeek)) % 7;
            return date.Date.AddDays(-daysSinceStart);
        }
    }
}
