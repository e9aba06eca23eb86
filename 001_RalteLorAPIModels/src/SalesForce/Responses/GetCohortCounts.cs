/*
 * Response mapping each cohort name to an integer count, beside the APIResponse fields.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SalesForce.Responses
{
    public class GetCohortCounts : APIResponse
    {
		public GetCohortCounts() : base() {}

        [Newtonsoft.Json.JsonProperty("cohortCounts")]
		public Dictionary<string, int> CohortCounts;
    }
}
