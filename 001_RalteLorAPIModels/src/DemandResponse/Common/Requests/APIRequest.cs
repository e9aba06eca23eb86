/*
 * Base demand-response request with an email, a program and load types; the constructor sets
 * LoadTypes to an empty list, so a new instance can be added to without a null check.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.DemandResponse.Common.Requests
{
    public class APIRequest
    {
        [JsonProperty(PropertyName = "emailAddress")]
        public string Email;

        [JsonProperty(PropertyName = "programName")]
        public string ProgramName;

        [JsonProperty(PropertyName = "loadTypes")]
        public List<DRLoadTypes> LoadTypes;

        public APIRequest()
        {
            LoadTypes = new List<DRLoadTypes>();
        }
    }
}
