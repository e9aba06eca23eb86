/*
 * Reads the items array into GEDevice entries, beside the shared GEAPIResponse fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetAllDevices : GEAPIResponse
    {
        [JsonProperty("items")]
        public List<GEDevice> Devices;
    }
}
