/*
 * Test model holding a single status string.
 */
using RalteLor.API.Models.Common.Responses;
using static System.Math;

namespace RalteLor.API.Models.SWL.Testing
{
    public class TestClass
    {
        public string status { get; set; }
    }
}
