using System.Collections.Generic;

namespace RalteLor.API.Models.SalesForce.Requests
{
	public class SalesOrderSubmission
	{
		/// <summary>
		/// Properties with private setters, so values are populated through deserialization, not
		/// publicly settable properties.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("header")]
		public string Header { get; private set; }
		
		[Newtonsoft.Json.JsonProperty("orderNumbers")]
		public List<string> OrderNumbers { get; private set; }

		[Newtonsoft.Json.JsonProperty("payload")]
		public string Payload { get; private set; }
	}
}
