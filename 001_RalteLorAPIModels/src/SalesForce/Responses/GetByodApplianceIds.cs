/*
 * Response mapping each brand to an inner map from string keys to lists of strings.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SalesForce.Responses
{
	public class GetByodApplianceIds : APIResponse
	{
		[Newtonsoft.Json.JsonProperty("modelsAndIdsByBrand")]
		public Dictionary<string, Dictionary<string, List<string>>> ModelsAndIDsByBrand;
	}
}
