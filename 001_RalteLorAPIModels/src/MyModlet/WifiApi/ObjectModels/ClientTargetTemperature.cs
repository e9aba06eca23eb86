/*
 * A target temperature request for one device channel, with an id and a timestamp. The desired
 * value is a byte, so it ranges from 0 to 255.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientTargetTemperature
    {
        public string ModletMac { get; set; }
        public byte ChannelPosition { get; set; }
        public int TargetTemperatureId { get; set; }
        public byte DesiredTargetTemperature { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
