/*
 * Compact schedule shapes. One is a schedule with long property names. The other is a compressed
 * schedule with one-letter fields, which ToString renders as JSON and ClientScheduleServerSide
 * expands.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.MyModlet.Location.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class LpClientSchedule
    {
        public string ModletMac { get; set; }
        public byte ChannelPosition { get; set; }
        public int InjectedDREMId { get; set; }
        public byte InjectedDREventIndex { get; set; } // 1 or 2 or 3 or 4.
        public List<LpClientScheduleEvent> ClientScheduleEvents { get; set; }
    }

    /// <summary>
    /// One compact event. ClientScheduleServerSide reads D as the day, H and M as the hour and
    /// minute, and S as the on state.
    /// </summary>
    public class LpClientScheduleEvent
    {
        public byte D { get; set; }
        public int H { get; set; }
        public int M { get; set; }
        public bool S { get; set; }
    }

    public class CompressedLpClientSchedule
    {
        public int D;
        public byte I;
        public List<LpMacAndChan> M { get; set; }
        public List<LpClientScheduleEvent> E { get; set; }
        public int TsMe;
        public int TsPet;
        public bool petMode;

        /// <summary>
        /// Serializes with the default Json.NET settings, so the one-letter names and petMode
        /// appear as they are written.
        /// </summary>
        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }

    public class LpMacAndChan
    {
        public string M { get; set; }
        public byte C { get; set; }
        /// <summary>
        /// There is no parameterless constructor. Json.NET binds the m and c parameters to M and C
        /// by name.
        /// </summary>
        public LpMacAndChan(string m, byte c)
        {
            M = m;
            C = c;
        }
    }
}
