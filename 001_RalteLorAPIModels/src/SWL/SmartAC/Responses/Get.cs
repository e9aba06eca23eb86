/*
 * Response listing SmartACData records beside the shared APIResponse fields.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.SWL.ViewModels;

namespace RalteLor.API.Models.SWL.SmartAC.Responses
{
    public class Get : APIResponse
    {
        [Newtonsoft.Json.JsonProperty("data")]
        public List<SmartACData> Data;

        public Get() : base()
        {
            // Starts empty, so Data is non-null even when nothing is added.
            Data = new List<SmartACData>();
        }
    }
}
