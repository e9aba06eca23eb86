/*
 * Pairs an on event and an off event into one list row, formatting each time as 12-hour text and
 * choosing placeholder text and visibility flags when either event is missing.
 */
using System;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public class ScheduleEventsListItem
    {
        #region Properties

        public ScheduleEventViewModel OnEvent;
        public ScheduleEventViewModel OffEvent;

        public string OnTimeStr { get; set; }
        public string OffTimeStr { get; set; }
        public bool ShowOnEvent { get; set; }
        public bool OffTextIsVisible { get; set; }
        public bool TillTextIsVisible { get; set; }

        #endregion

        #region Constructor

        public ScheduleEventsListItem(ScheduleEventViewModel onEvent, ScheduleEventViewModel offEvent, bool showOn = true)
        {
            OnEvent = onEvent;
            OffEvent = offEvent;
            OffTextIsVisible = true;
            TillTextIsVisible = false;
            ShowOnEvent = true;

            // With no on event, the row shows "Previous Day" unless showOn is false, in which case
            // the on part is hidden.
            if(OnEvent != null)
            {
                var onDateTime = DateTime.Today.Add(onEvent.EventTime);
                // The event time is added to today's date only so it can be formatted; 13:45
                // becomes "1:45 PM".
                OnTimeStr = onDateTime.ToString("h:mm tt");
            }
            else if (showOn)
            {
                OnTimeStr = "Previous Day";
            }
            else
            {
                ShowOnEvent = false;
            }

            if (OffEvent != null)
            {
                var offDateTime = DateTime.Today.Add(offEvent.EventTime);
                OffTimeStr = offDateTime.ToString("h:mm tt");
            }
            else
            {
                // With no off event, the "off" wording is swapped for the "till" wording and the
                // time reads "End Of Day".
                OffTextIsVisible = false;
                TillTextIsVisible = true;
                OffTimeStr = "End Of Day";
            }
        }

        #endregion
    }
}
