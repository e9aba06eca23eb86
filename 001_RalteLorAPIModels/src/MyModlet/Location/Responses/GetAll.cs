/*
 * Response that returns the list of locations on top of the base response fields.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Location.Responses
{
    public class GetAll : APIResponse
    {
        /// <summary>
        /// JsonRequired makes deserialization fail when the locations key is missing or null.
        /// </summary>
        [JsonRequired]
        [JsonProperty("locations")]
        public List<LocationViewModel> Locations;
    }
}
