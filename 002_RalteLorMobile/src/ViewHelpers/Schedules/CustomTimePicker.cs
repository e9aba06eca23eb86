/*
 * Shows a three-column 12-hour time picker (hour, minute, AM/PM) in 15-minute steps and converts
 * to and from 24-hour TimeSpan values. The constructor builds the three column collections, binds
 * them as the picker's items and fills them by walking one day in quarter-hour steps.
 * SetSelectedItem turns a TimeSpan into one index per column. GetSelectedTime reads the selected
 * strings back and rebuilds a TimeSpan through ScheduleFormatConverters. The column order in Time
 * must match the index order used in both directions.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RalteLor.Mobile.Common;
using Syncfusion.SfPicker.XForms;
using Xamarin.Forms;

namespace RalteLor.Mobile.ViewHelpers.Schedules
{
    public class CustomTimePicker : SfPicker
    {
        /// <summary>
        /// Each element is one picker column, in the order hour, minute, AM/PM.
        /// </summary>
        public ObservableCollection<object> Time { get; set; }

        public ObservableCollection<string> Hours = new ObservableCollection<string>();
        public ObservableCollection<string> Minutes = new ObservableCollection<string>();
        public ObservableCollection<string> AmPm = new ObservableCollection<string>();

        public CustomTimePicker()
        {
            Time = new ObservableCollection<object>() { 
                Hours, 
                Minutes,
                AmPm
            };
            
            this.ItemsSource = Time;

            PopulateTimeCollection();
        }

        void PopulateTimeCollection()
        {
            Hours.Clear();
            Minutes.Clear();
            AmPm.Clear();

            // Walks from 00:00 to 23:45 in 15-minute steps (96 iterations) and keeps only the
            // first occurrence of each formatted value. Each column therefore lists distinct
            // values in the order they first appear in the day.
            for (TimeSpan time = new TimeSpan(0, 0, 0); time <= new TimeSpan(23, 59, 0); time += new TimeSpan(0,15,0))
            {
                var isAm = ScheduleFormatConverters.IsAM(time);
                if (isAm && !AmPm.Contains("AM"))
                {
                    AmPm.Add("AM");
                }
                else if (!isAm && !AmPm.Contains("PM"))
                {
                    AmPm.Add("PM");
                }

                var newHour = ScheduleFormatConverters.GetAmPmHourStr(time);
                if (!Hours.Contains(newHour))
                {
                    Hours.Add(newHour);
                }


                var newMinute = ScheduleFormatConverters.GetMinuteFormattedStr(time);
                if (!Minutes.Contains(newMinute))
                {
                    Minutes.Add(newMinute);
                }
            }
        }

        public void SetSelectedItem(TimeSpan time)
        {
            // round to nearest 15 minute interval
            if(time.Minutes != 0 && time.Minutes != 15 && time.Minutes != 30 && time.Minutes != 45)
            {
                // Minutes are moved down to the previous quarter hour: 7:52 gives 52 % 15 = 7 and
                // becomes 7:45. Seconds and any day component are dropped.
                int diff = time.Minutes % 15;
                time = new TimeSpan(time.Hours, time.Minutes - diff, 0);
            }

            // An index stays -1 if its string is not in the column, and then the selection is left
            // unchanged.
            var hourIndex = -1;
            var minIndex = -1;
            var amPmIndex = -1;

            if (ScheduleFormatConverters.IsAM(time))
            {
                amPmIndex = AmPm.IndexOf("AM");
            }
            else
            {
                amPmIndex = AmPm.IndexOf("PM");
            }
                
            hourIndex = Hours.IndexOf(ScheduleFormatConverters.GetAmPmHourStr(time));
            minIndex = Minutes.IndexOf(ScheduleFormatConverters.GetMinuteFormattedStr(time));

            if (hourIndex > -1 && minIndex > -1 && amPmIndex > -1)
            {
                ObservableCollection<object> newIndices;
                // An existing selection collection is cleared and refilled in place rather than
                // replaced; it is expected to be an ObservableCollection<object>.
                if (this.SelectedIndex != null)
                {
                    // Already had items selected
                    newIndices = (ObservableCollection<object>)this.SelectedIndex;
                }
                else
                {
                    // No items are selected, create new collection
                    newIndices = new ObservableCollection<object>();
                    this.SelectedIndex = newIndices;
                }

                if(newIndices != null)
                {
                    // Set the new time
                    newIndices.Clear();
                    // Indices are added in column order: hour, minute, AM/PM.
                    newIndices.Add(hourIndex);
                    newIndices.Add(minIndex);
                    newIndices.Add(amPmIndex);
                }
            }
        }

        public TimeSpan? GetSelectedTime()
        {
            // Gets 12 hour for the user, but
            // then returns TimeSpan for 24 hour
            try
            {
                if (this.SelectedItem != null)
                {
                    // SelectedItem holds the chosen string from each column in column order; fewer
                    // than three entries gives null.
                    ObservableCollection<object> selectedItem = (ObservableCollection<object>)this.SelectedItem;
                    if (selectedItem != null && selectedItem.Count > 2)
                    {
                        // Selected 12 hour time
                        string hour = (string)selectedItem[0];
                        string minute = (string)selectedItem[1];
                        string amPm = (string)selectedItem[2];

                        // Convert 12 hour time to a TimeSpan object
                        var hourInt = Int32.Parse(hour);
                        var minuteInt = Int32.Parse(minute);
                        // The check is case-insensitive, so "AM" and "am" both count as morning;
                        // anything else is treated as PM.
                        bool isAM = amPm.ToLower().Contains("am");
                        TimeSpan time = ScheduleFormatConverters.GetTimeSpanFromAmPm(hourInt, minuteInt, isAM);

                        return time;
                    }
                }
            }
            catch (Exception ex)
            {
                // Cast and parse failures are logged and fall through to return null instead of
                // throwing.
                Console.WriteLine("Error -- CustomTimePicker -- Parsing TimeSpan -- " + ex.Message);
            }

            return null;
        }

        public string GetSelectedTimeStr()
        {
            // An empty string stands for no valid selection.
            TimeSpan? time = GetSelectedTime();
            if (time != null)
            {
                return ScheduleFormatConverters.GetTimeStr((TimeSpan)time);
            }

            return "";
        }
    }
}
