/*
 * Requested on or off state for one modlet channel. On is nullable, so a request may carry neither
 * value.
 */
using System;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class ClientThermostatState
    {
        public string ModletMac { get; set; }
        public byte ChannelPosition { get; set; }
        public int ThermRequestId { get; set; }
        public bool? On { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
