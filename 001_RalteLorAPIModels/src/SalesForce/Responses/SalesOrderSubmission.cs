/*
 * Response mapping each submitted order number to a status string, beside the APIResponse fields.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SalesForce.Responses
{
    public class SalesOrderSubmission : APIResponse
    {
		public SalesOrderSubmission() : base() { }

		[Newtonsoft.Json.JsonProperty("orderStatusMap")]
		public Dictionary<string, string> OrderStatusMap { get; set; }
    }
}
