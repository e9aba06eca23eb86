/*
 * Detach-thermostat payload with a target MAC and a SubType whose only defined value is 0.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class DetachThermData
    {
        public string TargetBnMac { get; set; }

        public DetachRemoteRemComSubType SubType { get; set; }
        public enum DetachRemoteRemComSubType
        {
            DetachRemote = 0
        }
    }
}
