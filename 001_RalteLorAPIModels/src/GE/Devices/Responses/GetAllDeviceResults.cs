/*
 * Reads the items array as GEDeviceResult entries. The list is null when the reply has no items
 * key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetAllDeviceResults : GEAPIResponse
    {
        [JsonProperty("items")]
        public List<GEDeviceResult> DeviceResults;
    }
}
