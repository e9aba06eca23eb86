namespace RalteLor.API.Models.MyModlet.Messaging.Core.WifiServer
{
    /// <remarks>Do not modify! It's important to use the exactly same values now and in the future!</remarks>
    public class TriggeredMessageTypeClass
    {
        /// <summary>
        /// Values below 128 are device messages. Changing 128 reclassifies every message type.
        /// </summary>
        private const byte DeviceMessageUpperThreshold = 128;

        public bool IsDeviceMessage(TriggeredMessageType t)
        {
            // The cast keeps only the low byte if the enum's underlying type is wider than byte.
            return (byte)t < DeviceMessageUpperThreshold;
        }
    }
}
