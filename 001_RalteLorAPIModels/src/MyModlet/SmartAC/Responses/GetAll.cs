/*
 * Response listing smart AC view models under "smartACs". The constructor creates an empty list,
 * so an empty result serializes as an empty array rather than null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.SmartAC.Responses
{
	public class GetAll : APIResponse
	{
		[JsonProperty("smartACs")]
		public List<SmartACViewModel> SmartACs;

		public GetAll()
		{
			SmartACs = new List<SmartACViewModel>();
		}
	}
}
