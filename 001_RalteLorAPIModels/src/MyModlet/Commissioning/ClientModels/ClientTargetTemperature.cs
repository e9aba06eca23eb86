/*
 * Requested target temperature for one channel of a modlet, identified by MAC and channel
 * position, with a request id and timestamp.
 */
using System;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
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
