/*
 * Sets the hardware version string for a device and its remote, with the base identity fields.
 */
using System;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class SetModletHwVersion : WifiApiRequest
    {
        /// <summary>
        /// The JSON keys differ from the property names: ModMac and RemoteMac map to the two MAC
        /// properties.
        /// </summary>
        [JsonProperty("ModMac")]
        public string ModletMacAddress { get; set; }

        [JsonProperty("RemoteMac")]
        public string RemoteMacAddress { get; set; }

        [JsonProperty("Version")]
        public string Version { get; set; }
    }
}
