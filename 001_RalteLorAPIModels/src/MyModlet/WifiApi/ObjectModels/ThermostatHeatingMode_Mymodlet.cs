/*
 * Heating enabled flag for one device channel, keyed by MAC and channel position.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ThermostatHeatingMode_Mymodlet
    {
        public string ModletMac { get; set; }
        public byte ChannelPosition { get; set; }
        public bool HeatingEnabled { get; set; }
    }
}
