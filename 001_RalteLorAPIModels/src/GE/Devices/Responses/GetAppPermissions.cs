/*
 * Permission reply for an app: the app id, an expiry number and five lists, one per kind of
 * capability, each built from its own GE type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetAppPermissions : GEAPIResponse
    {
        [JsonProperty("appId")]
        public string AppId;
        /// <summary>
        /// Read as an int, and 0 when the key is absent.
        /// </summary>
        [JsonProperty("expiry")]
        public int Expiry;
        [JsonProperty("permissions")]
        public List<GEDevicePermission> Permissions;
        [JsonProperty("erds")]
        public List<GEDeviceERDType> ERDTypes;
        [JsonProperty("results")]
        public List<GEDeviceResultType> ResultTypes;
        [JsonProperty("events")]
        public List<GEDeviceEventType> EventTypes;
        [JsonProperty("commands")]
        public List<GEDeviceCommandType> CommandTypes;
    }
}
