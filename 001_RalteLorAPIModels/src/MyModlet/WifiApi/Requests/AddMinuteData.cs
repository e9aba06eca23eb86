/*
 * Request bodies that the Wi-Fi device side sends to the API, each holding public fields. Most
 * derive from WifiApiRequest, and the ownership and MAC-registration ones derive from
 * WifiPublicApiRequest. The event lists share the generic ClientACEvent payload, typed bool, byte
 * or int.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class AddMinuteData : WifiApiRequest
    {
        public List<ObjectModels.ClientReading> Data;
    }
    public class GetAllThermHeatingStatesForDongle : WifiApiRequest
    {
        public string DongleMacAddress;
    }
    public class GetSingleModletOwnershipInfo : WifiPublicApiRequest
    {
        public string MacAddress;
    }
    public class AddWifiModletMacs : WifiPublicApiRequest
    {
        public List<ObjectModels.ClientWifiModletMac> Data;
    }
    public class AddRemote : WifiApiRequest
    {
        public string ModletMacAddress;
        public string RemoteMacAddress;
    }
    /// <summary>
    /// Thermostat changes and heating mode changes have the same payload type and differ only by
    /// class.
    /// </summary>
    public class AddThermostatChanges : WifiApiRequest
    {
        public List<ObjectModels.ClientACEvent<bool>> Data;
    }
    public class AddTargetTemperatures : WifiApiRequest
    {
        /// <summary>
        /// With byte values, each target temperature or temperature must lie between 0 and 255.
        /// </summary>
        public List<ObjectModels.ClientACEvent<byte>> Data;
    }
    public class AddHeatingModeChanges : WifiApiRequest
    {
        public List<ObjectModels.ClientACEvent<bool>> Data;
    }
    public class AddTemperatures : WifiApiRequest
    {
        public List<ObjectModels.ClientACEvent<byte>> Data;
    }
    public class AddConfigUpdate : WifiApiRequest
    {
        public List<ObjectModels.ClientACEvent<int>> Data;
    }
}
