using System.Collections.Generic;

namespace RalteLor.API.Models.SalesForce.Requests
{
	public class SalesOrderSubmission
	{
		/// <summary>
		/// Get-only properties without setters, so values must come through construction, not
		/// settable properties.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("header")]
		public string Header { get; }
		
		[Newtonsoft.Json.JsonProperty("orderNumbers")]
		public List<string> OrderNumbers { get; }

		[Newtonsoft.Json.JsonProperty("payload")]
		public string Payload { get; }
	}
}
