/*
 * APIResponse extended with a string-keyed map of boolean creation flags, a public field that
 * starts null.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class CreateTables : APIResponse
    {
        public Dictionary<string, bool> creationStatus;
    }
}
