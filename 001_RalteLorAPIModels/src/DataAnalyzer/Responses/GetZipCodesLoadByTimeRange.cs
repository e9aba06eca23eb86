/*
 * Reply listing ZipCodeLoad entries under "plotData" with no timestamp; the list starts null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class GetZipCodesLoadByTimeRange
    {
        [JsonProperty(PropertyName = "plotData")]
        public List<ZipCodeLoad> ZipCodeLoad { get; set; }
    }
}
