/*
 * Acknowledgement for one channel that carries a boolean value and a sent flag.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientThermostatStateAcknowledgement
    {
        public string ModMac { get; set; }
        public byte ChanPos { get; set; }
        public bool Value { get; set; }
        public bool Sent { get; set; }
    }
}
