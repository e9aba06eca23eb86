/*
 * A single power reading for one device channel. It gives its time as epoch seconds, with an
 * interval and time covered, and carries registration and connection strings with it.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    using System;


    public class ClientReading
    {
        public int? ModletId { get; set; }
        public string MacAddress { get; set; }
        public short ChannelPosition { get; set; }
        public int EpochSeconds { get; set; }
        /// <summary>
        /// Power is a short, so values must fit between -32768 and 32767.
        /// </summary>
        public short Power { get; set; }
        public short Interval { get; set; }
        public int TimeCovered { get; set; }
        public DateTime CreatedAt { get; set; }
        public string RegistrationKey { get; set; }
        public string SegmentConnectionString { get; set; }
    }
}
