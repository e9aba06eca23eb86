/*
 * One demand-response event slot for a thermostatted modlet. It is built either empty, with every
 * date and time set to the Unix epoch, or from a DREventModlet that holds two time windows. In the
 * second case, the index picks which window this slot takes, and the given offset shifts its start
 * and end times.
 */
using System;
using RalteLor.API.Models.Common.Infrastructure;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class ClientThermostattedDREvent
    {
        public DateTime Date { get; set; }
        public string MacAddress { get; set; }
        public int EventId { get; set; }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        public bool Type { get; set; }

        // Trane (also Centrain) supports temperatures of 40 - 95 Degrees
        public int Temperature { get; set; }

        public int? WiFiType { get; set; }
        public double? CyclingTemperature { get; set; }
        public int? OffCycleLength { get; set; }
        public int? OnCycleLength { get; set; }

        /// <summary>
        /// Empty slot: Date, StartTime and EndTime are set to 1970-01-01, while EventId, Type and
        /// Temperature keep their defaults of 0, false and 0.
        /// </summary>
        public ClientThermostattedDREvent(string macAddress)
        {
            MacAddress = macAddress;
            Date = new DateTime(1970, 1, 1);
            StartTime = new DateTime(1970, 1, 1);
            EndTime = new DateTime(1970, 1, 1);
        }

        public ClientThermostattedDREvent(string macAddress, DREventModlet drem, TimeSpan localToServerUtcOffset, DREventIndex eventIndex)
        {
            MacAddress = macAddress;
            Date = drem.Date;
            // Type is true only for DREventTypeId 1; any other id, 2 included, gives false.
            Type = (drem.DREventTypeId == 1);
            Temperature = drem.Temperature;
            // Event1; Event2; Event3; Event4
            if (eventIndex == 0)
            {
                // Index 0 takes the first window and keeps the last two digits of DREventId, so
                // 1234 gives 34. Any other index takes the second window and adds 100, so 1234
                // gives 134.
                EventId = drem.DREventId % 100;
                // The offset is added to the stored times. For example, an offset of +5 hours
                // moves 09:00 to 14:00.
                StartTime = drem.StartTime1.Add(localToServerUtcOffset);
                EndTime = drem.EndTime1.Add(localToServerUtcOffset);
            }
            else
            {
                EventId = drem.DREventId % 100 + 100;
                StartTime = drem.StartTime2.Add(localToServerUtcOffset);
                EndTime = drem.EndTime2.Add(localToServerUtcOffset);
            }

            WiFiType = drem.WiFiType;
            CyclingTemperature = drem.CyclingTemperature;
            OffCycleLength = drem.OffCycleLength;
            OnCycleLength = drem.OnCycleLength;
        }
    }
}
