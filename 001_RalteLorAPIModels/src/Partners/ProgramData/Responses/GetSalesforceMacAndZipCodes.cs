/*
 * Response listing MacZipProgram entries for the requested programs under the key
 * salesforceMacandZipCodes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class GetSalesforceMacAndZipCodes : APIResponse
    {
        [JsonProperty("salesforceMacandZipCodes")]
        public List<MacZipProgram> SalesforceMacandZipCodes { get; set; }
    }
}
