/*
 * Demand response event as set up for one device. It has two start and end windows, an opt-in
 * flag, an optional UTC offset, cycling settings, and a minimum and maximum temperature.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class DREventModlet
    {
        public int DrMaxTemp;
        public int DrMinTemp;

        public string MacAddress { get; set; }
        public DateTime Date { get; set; }
        public int DREventId { get; set; }
        public int DREventTypeId { get; set; }
        public DateTime StartTime1 { get; set; }
        public DateTime EndTime1 { get; set; }
        public DateTime StartTime2 { get; set; }
        public DateTime EndTime2 { get; set; }
        public bool IsOptedIn { get; set; }
        public int? UtcOffset { get; set; }
        /// <summary>
        /// Temperature is a byte, which limits it to 0 through 255.
        /// </summary>
        public byte Temperature { get; set; }
        public int? WiFiType { get; set; }
        public double? CyclingTemperature { get; set; }
        public int? OffCycleLength { get; set; }
        public int? OnCycleLength { get; set; }
    }
}
