/*
 * Request listing the cohort names whose counts are wanted.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.SalesForce.Requests
{
    public class GetCohortCounts
    {
		[Newtonsoft.Json.JsonProperty("cohorts")]
		public List<string> Cohorts;
    }
}
