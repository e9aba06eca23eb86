/*
 * Packet of four DR event slots for one modlet, built from up to two DREventModlet records. The
 * next record fills D1 and D2 from its first and second windows, and the second record fills D3
 * and D4. Unused slots all point to one shared empty event. Both records are shifted by a single
 * offset, taken from the next record's UtcOffset.
 */
using System;
using RalteLor.API.Models.Common.Infrastructure;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class ClientThermostattedDREventPacket
    {
        public string MacAddress { get; set; }
        public int numEvents { get; set; }
        public int drMinTemp { get; set; }
        public int drMaxTemp { get; set; }

        // aka index 0, eventId 1, drsvc event 1
        public ClientThermostattedDREvent D1 { get; set; }

        // aka index 1, eventId 2, drsvc event 2
        public ClientThermostattedDREvent D2 { get; set; }

        // aka index 2, eventId 3, drsvc event 3
        public ClientThermostattedDREvent D3 { get; set; }

        // aka index 3, eventId 4, drsvc event 4
        public ClientThermostattedDREvent D4 { get; set; }
        
        public ClientThermostattedDREventPacket(string modletMac, DREventModlet nextDREM, DREventModlet secondDREM)
        {
            MacAddress = modletMac;

            // numEvents is 0 without a next record, 2 with only a next record, and 4 with both. A
            // second record given without a next record still yields 0 and is ignored.
            numEvents = (nextDREM == null ? 0 : (secondDREM == null ? 2 : 4));

            // One empty instance fills every unused slot, so a change made through one slot shows
            // in the others.
            var emptyDREvent = new ClientThermostattedDREvent(modletMac);
            if (numEvents == 0)
            {
                D1 = emptyDREvent;
                D2 = emptyDREvent;
                D3 = emptyDREvent;
                D4 = emptyDREvent;
                return;
            }

            // When UtcOffset is null, the current EST offset in hours is used instead.
            var modletUtcOffset = TimeSpan.FromHours(nextDREM.UtcOffset ?? TimeZoneExtensions.GetCurrentESTUtcOffset().TotalHours);
            // The offset is the server offset minus the modlet offset. For example, a server at
            // UTC+0 and a modlet at -5 hours give +5 hours, which every event adds to its times.
            var localToServerUtcOffset = TimeZoneExtensions.GetServerTimeZoneUTCOffset().Subtract(modletUtcOffset);

            // Passing 0 selects the first window and DREventIndex.SecondEvent selects the second.
            D1 = new ClientThermostattedDREvent(modletMac, nextDREM, localToServerUtcOffset, 0);
            D2 = new ClientThermostattedDREvent(modletMac, nextDREM, localToServerUtcOffset, DREventIndex.SecondEvent);
            if (numEvents == 4)
            {
                D3 = new ClientThermostattedDREvent(modletMac, secondDREM, localToServerUtcOffset, 0);
                D4 = new ClientThermostattedDREvent(modletMac, secondDREM, localToServerUtcOffset, DREventIndex.SecondEvent);
            }
            else
            {
                D3 = emptyDREvent;
                D4 = emptyDREvent;
            }
        }
    }
}
