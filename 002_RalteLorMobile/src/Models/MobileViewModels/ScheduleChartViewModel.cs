/*
 * One schedule bar on a weekly chart: a weekday label plus start, end and length in hundredths of
 * an hour, the same scale ChartHourAxis uses, where 2400 is the end of the day. Each value is
 * computed from the stored TimeSpans on first read and then cached.
 */
using System;
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public class ScheduleChartViewModel
    {
        /// <summary>
        /// -1 marks a value not yet computed; the start and end times are set only in the
        /// constructor, so cached values stay valid.
        /// </summary>
        private int _start = -1;
        private int _end = -1;
        private int _length = -1;
        private TimeSpan _startTime;
        private TimeSpan _endTime;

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

        public string Day { get; set; }
        public  int Start
        {
            get
            {
                if(_start == -1)
                {
                    // Example: a start of 6:30 is 6.5 hours, stored as 650; an end of 22:15 gives
                    // 2225, and Length is 1575.
                    _start = (int)Math.Round(_startTime.TotalHours * 100);
                }
                return _start;
            }
        }
        public int End
        {
            get
            {
                if (_end == -1)
                {
                    _end = (int)Math.Round(_endTime.TotalHours * 100);
                }
                return _end;
            }
        }
        public int Length // in hundreths of an hour
        {
            get
            {
                if(_length == -1)
                {
                    var duration = _endTime - _startTime;
                    _length = (int)Math.Round(duration.TotalHours * 100);
                }
                return _length;
            }
        }
        
        public ScheduleChartViewModel() { }
        
        /// <param name="day">0 == Sunday, 6 == Saturday</param>
        /// <param name="s">Start time.</param>
        /// <param name="e">End time.</param>
        public ScheduleChartViewModel(int day, TimeSpan s, TimeSpan e)
        {
            // day must be 0 to 6, or the list indexer throws.
            this.Day = DaysOfWeek[day];
            _startTime = s;
            _endTime = e;
        }
    }
}
