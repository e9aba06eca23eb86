/*
 * DR event record for one modlet on one date. It holds two start and end windows, an opt-in flag,
 * an optional offset and the optional cycling settings that ClientThermostattedDREvent copies
 * across.
 */
using System;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class DREventModlet
    {
        public string MacAddress { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// ClientThermostattedDREvent keeps only DREventId % 100 from this value.
        /// </summary>
        public int DREventId { get; set; }
        public int DREventTypeId { get; set; } // 1 = DREventTypeCooling, 2 = DREventTypeHeating
        public DateTime StartTime1 { get; set; }
        public DateTime EndTime1 { get; set; }
        public DateTime StartTime2 { get; set; }
        public DateTime EndTime2 { get; set; }
        public bool IsOptedIn { get; set; }
        public int? UtcOffset { get; set; } // This is really the locale time offset

        // Add DRSVC fields
        public byte Temperature { get; set; }

        public int? WiFiType { get; set; }
        public double? CyclingTemperature { get; set; }
        public int? OffCycleLength { get; set; }
        public int? OnCycleLength { get; set; }
    }
}
