/*
 * Numbers triggered message kinds in two bands: eleven consecutive values from 1 to 11, then two
 * from 128.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.Core.WifiServer
{
    public enum TriggeredMessageType : int
    {
        AddRemote = 1,
        SetThermostatState = 2,
        SetThermostatTargetTemp = 3,
        SetThermostatConfiguration = 4,
        SetDemandResponseEvents = 5,
        SetDemandResponseStatus = 6,
        SetSchedule = 7,
        SetModletOverloadState = 8,
        SetModletOverrideState = 9,
        GetThermostatFromWifiModlet = 10,
        SetHeatingMode = 11,

        /// <summary>
        /// Values 12 through 127 are unassigned; a cast from them gives an undefined value.
        /// </summary>
        WifiModletClaimed = 128,
        WifiModletRefreshOwnership = 129,
    }
}
