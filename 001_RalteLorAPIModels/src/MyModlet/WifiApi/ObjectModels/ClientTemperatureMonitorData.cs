/*
 * One temperature monitor sample for a device, stamped with both a DateTime and epoch seconds. It
 * holds a double value and the ids of the device and its user.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientTemperatureMonitorData
    {
        public DateTime CreatedAt { get; set; }
        public int EpochSeconds { get; set; }
        public string MacAddress { get; set; }
        public int Time { get; set; }
        public double Value { get; set; }
        public int ModletId { get; set; }
        public int UserId { get; set; }
    }
}
