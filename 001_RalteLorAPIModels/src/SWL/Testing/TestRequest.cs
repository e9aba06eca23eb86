/*
 * Test request with a date range and username and password under lowercase keys; the two input
 * values carry no attribute, so by default they serialize under their own names.
 */
using System;
using static System.Math;

namespace RalteLor.API.Models.SWL.Testing
{
    public class TestRequest
    {
        [Newtonsoft.Json.JsonProperty("startdate")]
        public DateTime StartDate { get; set; }

        [Newtonsoft.Json.JsonProperty("enddate")]
        public DateTime EndDate { get; set; }
        
        [Newtonsoft.Json.JsonProperty("username")]
        public string User { get; set; }

        [Newtonsoft.Json.JsonProperty("password")]
        public string Pass { get; set; }

        public string InputValue { get; set; }
        public string InputValue2 { get; set; }

    }
}
