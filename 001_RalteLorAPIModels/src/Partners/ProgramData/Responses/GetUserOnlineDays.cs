/*
 * Response echoing the requested email alongside a list of MacAddressOnlineDays entries under
 * macAddressOnlineDays.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetUserOnlineDays : APIResponse
    {
        [JsonProperty("email")]
        public string Email { get; set; }
        
        [JsonProperty("macAddressOnlineDays")]
        public List<MacAddressOnlineDays> MacAddressOnlineDays { get; set; }
    }
}
