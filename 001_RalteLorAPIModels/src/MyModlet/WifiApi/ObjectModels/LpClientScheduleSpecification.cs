using System.Collections.Generic;
using RalteLor.API.Models.Common.Infrastructure;
using RalteLor.API.Models.MyModlet.Location.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    /// <summary>
    /// Schedule content used to group identical schedules.
    /// </summary>
    public class LpClientScheduleSpecification
    {
        public List<LpClientScheduleEvent> ClientScheduleEvents { get; set; }

        public int InjectedDREMId { get; set; }

        public byte InjectedDREventIndex { get; set; } // 1 or 2 or 3 or 4.
        public int TsMe;
        public int TsPet;

        public LpClientScheduleSpecification(List<LpClientScheduleEvent> events, int injectedDREMId, byte injectedDREventIndex)
        {
            ClientScheduleEvents = events;
            InjectedDREMId = injectedDREMId;
            InjectedDREventIndex = injectedDREventIndex;
        }

        /// <summary>
        /// Builds the key from the events in order, then the event id and index. TsMe and TsPet are
        /// left out; separators keep the numbers apart, so D=1,H=12 and D=11,H=2 give different text.
        /// </summary>
        public static int GetHashCode(LpClientScheduleSpecification obj)
        {
            var sb = new System.Text.StringBuilder();
            foreach (LpClientScheduleEvent e in obj.ClientScheduleEvents)
            {
                sb.Append(e.D.ToString() + ",");
                sb.Append(e.H.ToString() + ":");
                sb.Append(e.M.ToString() + ":");
                sb.Append(e.S.ToString() + ";");
            }

            sb.Append(obj.InjectedDREMId.ToString() + ",");
            sb.Append(obj.InjectedDREventIndex.ToString());

            return sb.ToString().GetHashCode();
        }

        /// <summary>
        /// Shared comparer that uses the hash code above.
        /// </summary>
        public static IEqualityComparer<LpClientScheduleSpecification> Comparer = new CustomEqualityComparer<LpClientScheduleSpecification>(GetHashCode);
    }
}
