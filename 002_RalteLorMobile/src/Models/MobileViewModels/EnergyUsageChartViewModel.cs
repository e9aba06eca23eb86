/*
 * Turns one DeviceReading into a chart point: same-named properties are copied by reflection, then
 * the epoch timestamp becomes a local Date, a three-letter weekday label is derived from it, and
 * Power is set.
 */
using System;
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public class EnergyUsageChartViewModel
    {
        #region Static

        /// <summary>
        /// Ordered to match System.DayOfWeek, where Sunday is 0, so the enum can index it directly.
        /// </summary>
        public static List<string> DaysOfWeek = new List<string>
        {
            "SUN",
            "MON",
            "TUE",
            "WED",
            "THU",
            "FRI",
            "SAT"
        };

        #endregion

        #region Properties

        public DateTime Date { get; set; }
        public float Power { get; set; }
        public string DayOfWeek { get; set; }

        #endregion

        #region Constructor

        public EnergyUsageChartViewModel() 
        { }

        /// <summary>
        /// Example: an EpochSecondsUTC of 0 is 00:00 UTC on 1 January 1970; in a UTC−5 time zone
        /// Date becomes 19:00 on 31 December 1969, so DayOfWeek is "WED".
        /// </summary>
        public EnergyUsageChartViewModel(DeviceReading baseModel)
        {
            var properties = typeof(DeviceReading).GetProperties();
            foreach (var p in properties)
            {
                var thisProperty = typeof(EnergyUsageChartViewModel).GetProperty(p.Name);
                if (thisProperty != null)
                {
                    thisProperty.SetValue(this, p.GetValue(baseModel));
                }
            }

            // unix epoch 00:00:00 January 1 1970 Coordinated Universal Time (UTC)
            DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // Add delta
            this.Date = origin.AddSeconds(baseModel.EpochSecondsUTC).ToLocalTime();

            // Labels the local day of the reading.
            this.DayOfWeek = DaysOfWeek[(int)this.Date.DayOfWeek];

            this.Power = baseModel.Power;
        }

        #endregion
    }
}
