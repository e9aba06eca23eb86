/*
 * Numbers the message kinds in this namespace consecutively from one to twenty-nine, stored as
 * int; zero, the default value, names no member.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.Core.Authenticated
{
    public enum MessageType : int
    {
        LiveReadingState = 1,
        RemComStartModletSearch = 2,
        RemComModletFound = 3,
        RemComSaveNewModlet = 4,
        RemComModletSaved = 5,
        Schedules = 6,
        ThermostatStates = 7,
        DemandResponseEvents = 8,
        SendSoftwareFiles = 9,
        SoftwareFilesSaved = 10,
        ThermostatTargetTemperatures = 11,
        AcModletModes = 12,
        AcModletConfigSettings = 13,
        SyncHiddenStatuses = 14,
        RemComAttachRemote = 15,
        RemComRemoteAttached = 16,
        RemComDetachRemote = 17,
        SchedOverrideTimeoutResponse = 18,
        RemComCaughtDeviceAnnounce = 19,
        RemComRemoteDetached = 20,
        ResetGateway = 21,
        RemComNwkOpenConfirm = 22,
        RemComThermNwkOpenConfirm = 23,
        RemComCaughtThermDevAnnce = 24,
        /// <summary>
        /// WifiModletClaimed, GetThermostatFromWifiModlet and WifiModletRefreshOwnership share
        /// names with TriggeredMessageType members valued 128, 10 and 129, so casting an integer
        /// across gives a different member.
        /// </summary>
        WifiModletClaimed = 25,
        DemandResponseStatus = 26,
        GetThermostatFromWifiModlet = 27,
        WifiModletRefreshOwnership = 28,
        ThermostatHeatingMode = 29,
    }
}
