/*
 * Request listing several program names whose MAC addresses and zip codes are wanted.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ProgramData.Requests
{
    public class GetSalesforceMacAndZipCodes
    {
        [JsonProperty("programNames")]
        public List<string> ProgramNames { get; set; }
    }
}
