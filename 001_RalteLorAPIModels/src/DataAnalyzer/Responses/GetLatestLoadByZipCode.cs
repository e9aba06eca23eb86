/*
 * Reply pairing one UTC time with per-zip-code loads sent as "plotData"; ZipCodeLoad, a zip code
 * string with a double load, is also used by GetZipCodesLoadByTimeRange.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class GetLatestLoadByZipCode
    {
        [JsonProperty(PropertyName = "dateTimeUTC")]
        public DateTime DateTimeUTC { get; set; }

        [JsonProperty(PropertyName = "plotData")]
        public List<ZipCodeLoad> ZipCodeLoad { get; set; }
    }

    public class ZipCodeLoad
    {
        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty(PropertyName = "load")]
        public double Load { get; set; }
    }
}
