/*
 * Acknowledgement for one channel that carries an int value and a sent flag.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientTargetTemperatureAcknowledgement
    {
        public string ModMac { get; set; }
        public byte ChanPos { get; set; }
        public int Value { get; set; }
        public bool Sent { get; set; }
    }
}
