/*
 * Requested thermostat on/off state for one channel. On is nullable, so null leaves the state
 * unspecified.
 */
using System;

namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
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
