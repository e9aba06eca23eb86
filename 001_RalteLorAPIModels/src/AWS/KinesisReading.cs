using System;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Generic stream reading; the Type field tells which kind of value T carries.
    /// </summary>
    public class KinesisReading <T>
    {
        public string MacAddress { get; set; }
        public byte ChannelPosition { get; set; }
        public int EpochSeconds { get; set; }
        /// <summary>
        /// ChannelPosition is a byte, so the range is 0..255.
        /// </summary>
        public T Value { get; set; } //power, indoorTemp, etc
        public DateTime CreatedAt { get; set; }
        public KinesisDataType Type { get; set; }
    }
}
