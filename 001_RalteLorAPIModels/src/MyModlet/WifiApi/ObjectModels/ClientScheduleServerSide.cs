/*
 * Expands a compressed schedule for one device channel. The constructor copies the injected event
 * id and index, the pet mode and both temperatures, then turns each compact event into a day, a
 * time and an on state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientScheduleServerSide
    {
        public string ModletMac { get; set; }
        public byte ChannelPosition { get; set; }
        public int InjectedDremId { get; set; }
        public byte InjectedDremIndex { get; set; }
        public bool PetMode { get; set; }
        public int UserSetTemperature { get; set; }
        public int PetSetTemperature { get; set; }
        public List<ClientScheduleEvent> ScheduleEvents { get; set; }

        public ClientScheduleServerSide() { }

        /// <summary>
        /// Throws if orig or orig.E is null. The events keep the order they have in orig.E.
        /// </summary>
        public ClientScheduleServerSide(CompressedLpClientSchedule orig, string mac, byte chan)
        {
            ModletMac = mac;
            ChannelPosition = chan;
            InjectedDremId = orig.D;
            InjectedDremIndex = orig.I;
            PetMode = orig.petMode;
            UserSetTemperature = orig.TsMe;
            PetSetTemperature = orig.TsPet;

            // Example: D=1, H=7, M=30, S=true becomes Monday 07:30:00 on. D is cast straight to
            // DayOfWeek, so 0 means Sunday.
            ScheduleEvents = orig.E.Select(a => new ClientScheduleEvent
            {
                DayOfWeek = (DayOfWeek)a.D,
                TimeOfDay = new TimeSpan(a.H, a.M,0),
                IsPoweredOn = a.S
            }).ToList();
        }
    }
}
