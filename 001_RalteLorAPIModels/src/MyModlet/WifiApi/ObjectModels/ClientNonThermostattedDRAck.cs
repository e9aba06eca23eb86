/*
 * Acknowledgement record that names an event by id and index and notes when it was built.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientNonThermostattedDRAck
    {

        public int DREMId;
        public byte DREventIndex;
        public DateTime ClientCreatedAt;

        /// <summary>
        /// The empty constructor lets a deserializer create the object. ClientCreatedAt then stays
        /// DateTime.MinValue unless it is set.
        /// </summary>
        public ClientNonThermostattedDRAck() { }

        public ClientNonThermostattedDRAck(int dremId, byte drEventIndex)
        {
            this.DREMId = dremId;
            this.DREventIndex = drEventIndex;
            // This is the UTC time the acknowledgement was built, not the time of the event.
            this.ClientCreatedAt = DateTime.UtcNow;
        }
    }
}
