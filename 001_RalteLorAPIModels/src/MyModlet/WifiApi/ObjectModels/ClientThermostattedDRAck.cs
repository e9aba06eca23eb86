/*
 * Acknowledgement of an event by index, with two nullable time flags that stay null until they are
 * set.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientThermostattedDRAck
    {
        public int Id { get; set; }
        public string ModMac { get; set; }
        public bool? TimeOneAck;
        public bool? TimeTwoAck;
        public byte DREventIndex;
        public bool Sent { get; set; }
    }
}
