/*
 * One demand response event for a device, with its window, type flag and temperature, plus
 * optional cycling temperature and cycle lengths.
 */
using System;
using RalteLor.API.Models.MyModlet.Location.Responses;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientThermostattedDREvent
    {
        public DateTime Date { get; set; }
        public string MacAddress { get; set; }
        public int EventId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool Type { get; set; }
        public int Temperature { get; set; }
        public int? WiFiType { get; set; }
        public double? CyclingTemperature { get; set; }
        public int? OffCycleLength { get; set; }
        public int? OnCycleLength { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so every instance needs a MAC address. Date,
        /// StartTime and EndTime start at the Unix epoch, with Kind Unspecified, instead of
        /// DateTime.MinValue.
        /// </summary>
        public ClientThermostattedDREvent(string macAddress) {
            this.MacAddress = macAddress;
            this.Date = new DateTime(1970, 1, 1);
            this.StartTime = new DateTime(1970, 1, 1);
            this.EndTime = new DateTime(1970, 1, 1);

        }


    }
}
