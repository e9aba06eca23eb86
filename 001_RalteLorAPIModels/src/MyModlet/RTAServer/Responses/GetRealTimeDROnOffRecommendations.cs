/*
 * Response carrying real-time on/off recommendations keyed by timestamp under
 * "drOnOffRecommendations". The constructor starts the dictionary empty, so entries can be added
 * without a null check.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.RTAServer.Responses
{
	public class GetRealTimeDROnOffRecommendations : APIResponse
	{
		public GetRealTimeDROnOffRecommendations()
		{
			DROnOffRecommendations = new Dictionary<DateTime, DROnOffRecommendation>();
		}

		[JsonProperty("drOnOffRecommendations")]
		public Dictionary<DateTime, DROnOffRecommendation> DROnOffRecommendations { get; set; }
	}
}
