/*
 * Response listing programs with their start and end dates.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ProgramData.Responses
{
    public class ProgramInfo
    {
        /// <summary>
        /// Each program carries two names, read from the short JSON keys sfName and mmName.
        /// </summary>
        [JsonProperty("sfName")]
        public string SalesForceName { get; set; }

        [JsonProperty("mmName")]
        public string MyModletName { get; set; }
        
        /// <summary>
        /// Non-nullable, so a program sent without dates reads as DateTime.MinValue.
        /// </summary>
        [JsonProperty("startDate")]
        public DateTime StartDate { get; set; }
        
        [JsonProperty("endDate")]
        public DateTime EndDate { get; set; }
    }

    public class GetAllPrograms : APIResponse
    {
        [JsonProperty("programs")]
        public List<ProgramInfo> Programs { get; set; }
    }
}
