/*
 * Classifies message types: IsWifiMessageException returns true for exactly four RemCom types, the
 * remote attach, remote detach, thermostat network-open-confirm and caught-thermostat-announce
 * ones, and false for every other value.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.Core.Authenticated
{
    public static class MessageTypeHelper
    {
        public static bool IsWifiMessageException(MessageType messageType)
        {
            switch (messageType)
            {
                case MessageType.RemComRemoteAttached:
                case MessageType.RemComRemoteDetached:
                case MessageType.RemComThermNwkOpenConfirm:
                case MessageType.RemComCaughtThermDevAnnce:
                    return true;
                default:
                    return false;
            }
            
        }
    }
}
