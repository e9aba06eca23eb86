/*
 * Response bodies for the Wi-Fi API, all derived from Common.Responses.APIResponse. Many share
 * names with classes in the Requests namespace, so a request type and the response of the same
 * name form a pair, told apart only by namespace. Classes with a Data field carry results. Empty
 * classes exist only to give each call its own response type, carrying what APIResponse defines.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.WifiApi.Responses
{
    /// <summary>
    /// The list holds one heating mode entry per thermostat the dongle reports.
    /// </summary>
    public class GetAllThermHeatingStatesForDongle : Common.Responses.APIResponse
    {
        public List<ObjectModels.ThermostatHeatingMode_Mymodlet> Data;
    }
    /// <summary>
    /// The single-modlet lookup returns one ownership record; GetAllOwnershipInfo below returns a
    /// list of the same type.
    /// </summary>
    public class GetSingleModletOwnershipInfo : Common.Responses.APIResponse
    {
        public ObjectModels.WifiModletOwnershipInfo Data;
    }
    /// <summary>
    /// Write-style calls such as this return no payload beyond the APIResponse members.
    /// </summary>
    public class AddRemote : Common.Responses.APIResponse { }
    public class AddWifiModletMacs : Common.Responses.APIResponse { }
    public class GetAllOwnershipInfo : Common.Responses.APIResponse
    {
        public List<ObjectModels.WifiModletOwnershipInfo> Data;
    }
    public class GetAllTargetTemperaturesForDongle : Common.Responses.APIResponse
    {
        public List<ObjectModels.ClientTargetTemperature> Data;
    }
    public class GetAllDemandResponseEventsForDongle : Common.Responses.APIResponse
    {
        public List<ObjectModels.ClientThermostattedDREventPacket> Data;
    }
    public class GetAllLpSchedulesForDongle : Common.Responses.APIResponse
    {
        /// <summary>
        /// Schedules arrive in their compressed client form and are not expanded here.
        /// </summary>
        public List<ObjectModels.CompressedLpClientSchedule> Data;
    }
    public class GetWifiModletDRStatus : Common.Responses.APIResponse
    {
        public ObjectModels.ModletDRStatus Data;
    }
    public class GetAllThermStatesForDongle : Common.Responses.APIResponse
    {
        public List<ObjectModels.ClientThermostatState> Data;
    }
    public class GetModletConfigSettingsForDongle : Common.Responses.APIResponse
    {
        public ObjectModels.ClientUserAcSettings Data;
    }
    public class RemoveRemote : Common.Responses.APIResponse { }
    public class FoundRemoteCommissionedThermostat : Common.Responses.APIResponse { }
    public class GetLatestAttachThermRemComData : Common.Responses.APIResponse
    {
        /// <summary>
        /// The fully qualified name is needed because AttachThermData lives in the Messaging
        /// response models, not in ObjectModels.
        /// </summary>
        public MyModlet.Messaging.ResponseModels.AttachThermData Data;
    }
    public class AddMinuteData : Common.Responses.APIResponse { }
    public class AddThermostatChanges : Common.Responses.APIResponse { }
    public class AddHeatingModeChanges : Common.Responses.APIResponse { }
    public class AddTargetTemperatures : Common.Responses.APIResponse { }
    public class AddTemperatures : Common.Responses.APIResponse { }
    public class AddDemandResponseModletEventError : Common.Responses.APIResponse { }
    public class AddDRAcknowledgements : Common.Responses.APIResponse { }
    public class AddDemandResponseModletEventStop : Common.Responses.APIResponse { }
    public class AddDemandResponseModletEventStart : Common.Responses.APIResponse { }
    public class AddDemandResponseModletEventOptOut : Common.Responses.APIResponse { }
    public class SetModletFwVersion : Common.Responses.APIResponse { }
    public class NetworkOpenAcknowledgement : Common.Responses.APIResponse { }
    public class NewDiscoveredWifiDevice : Common.Responses.APIResponse { }
    public class UpdateModletsOverrideStatus : Common.Responses.APIResponse { }
    public class AddConfigUpdate : Common.Responses.APIResponse { }
    public class UpdateModletsNonThermostattedDREventStatus : Common.Responses.APIResponse { }
    public class UpdateThermostatStateStatus : Common.Responses.APIResponse { }
    public class UpdateTargetTemperatureStatus : Common.Responses.APIResponse { }
    public class UpdateModletsStatus : Common.Responses.APIResponse { }
    public class UpdateTemperatureMonitor : Common.Responses.APIResponse { }
    public class SetModletHwVersion : Common.Responses.APIResponse { }
}
