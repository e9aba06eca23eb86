/*
 * Test request with a date under the key extra; Input and Input2 keep their own names by default.
 */
using System;
using static System.Math;

namespace RalteLor.API.Models.SWL.Testing
{
    public class AnotherTestReq
    {
        [Newtonsoft.Json.JsonProperty("extra")]
        public DateTime Extra { get; set; }

        public string Input { get; set; }
        public string Input2 { get; set; }
    }
}
