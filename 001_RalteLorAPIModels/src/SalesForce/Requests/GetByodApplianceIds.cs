/*
 * Request listing the brands whose appliance ids are wanted.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.SalesForce.Requests
{
	public class GetByodApplianceIds
	{
		[Newtonsoft.Json.JsonProperty("brands")]
		public List<string> Brands;
	}
}
