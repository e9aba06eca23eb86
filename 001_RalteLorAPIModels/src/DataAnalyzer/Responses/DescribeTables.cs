/*
 * APIResponse extended with a string-keyed map of TableDescription objects; the map is a public
 * field that starts null.
 */
using System.Collections.Generic;
using RalteLor.API.Models.AWS;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class DescribeTables : APIResponse
    {
        public Dictionary<string, TableDescription> tableDescription; 
    }
}
