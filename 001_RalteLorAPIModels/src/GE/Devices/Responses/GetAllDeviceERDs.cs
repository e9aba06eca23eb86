/*
 * Reads the items array as GEDeviceERD entries, beside the shared GEAPIResponse fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetAllDeviceERDs : GEAPIResponse
    {
        [JsonProperty("items")]
        public List<GEDeviceERD> DeviceERDs;
    }
}
