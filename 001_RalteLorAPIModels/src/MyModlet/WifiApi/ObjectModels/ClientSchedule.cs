/*
 * Holds the on/off schedule of one device channel for a date, with an optional injected demand
 * response event. Clone produces a copy for separate editing. ToString lists the events one per
 * line, in their list order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientSchedule : ICloneable
    {
        public string ModletMac { get; set; }
        public byte ChannelPosition { get; set; }
        public int? InjectedDREMId { get; set; }
        public DREventIndex InjectedDREventIndex { get; set; } // 1 or 2 or 3 or 4.
        public DateTime Date { get; set; }
        public List<int> ScheduleId { get; set; }
        public List<ClientScheduleEvent> ScheduleEvents { get; set; }

        /// <summary>
        /// New schedules start with no injected event: a null id and the NoEvent index.
        /// </summary>
        public ClientSchedule()
        {
            InjectedDREMId = null;
            InjectedDREventIndex = DREventIndex.NoEvent;
        }

        /// <summary>
        /// ScheduleEvents gets a new list. Because the events are structs, that copy is independent
        /// of the original. ScheduleId, however, stays the same list object in both schedules. The
        /// List constructor throws ArgumentNullException if ScheduleEvents is null.
        /// </summary>
        public object Clone()
        {
            return new ClientSchedule()
            {
                Date = this.Date,
                ModletMac = this.ModletMac,
                ChannelPosition = this.ChannelPosition,
                ScheduleId = this.ScheduleId,
                InjectedDREMId = this.InjectedDREMId,
                ScheduleEvents = new List<ClientScheduleEvent>(this.ScheduleEvents),
                InjectedDREventIndex = this.InjectedDREventIndex
            };
        }

        public override string ToString()
        {
            string s = $"ClientSchedule for modlet {this.ModletMac}: Schedule events";
            foreach (ClientScheduleEvent e in this.ScheduleEvents)
            {
                // Example: a Monday power-on event at 7:30 adds a tab-separated line reading
                // Monday, 07:30:00, on.
                s = s + $"\n\t{e.DayOfWeek}\t{e.TimeOfDay}\t" + (e.IsPoweredOn ? "on" : "off");
            }
            return s;
        }
    }

}
