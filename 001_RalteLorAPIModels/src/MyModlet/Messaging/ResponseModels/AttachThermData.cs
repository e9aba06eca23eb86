/*
 * Attach-thermostat payload: a target MAC plus a SubType whose value 0 is named StopThermSearch
 * and 1 StartThermSearch.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class AttachThermData
    {
        public string TargetBnMac { get; set; }

        public AttachRemoteRemComSubType SubType { get; set; }
        public enum AttachRemoteRemComSubType
        {
            StopThermSearch = 0,

            StartThermSearch = 1
        }
    }
}
