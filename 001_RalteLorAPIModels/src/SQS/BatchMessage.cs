/*
 * One entry of a batch send: message attributes keyed by name, plus the body.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.SQS
{
    public class BatchMessage
    {
		[Newtonsoft.Json.JsonProperty("messageAttributes")]
		public Dictionary<string, string> MessageAttributes;

		[Newtonsoft.Json.JsonProperty("body")]
		public string Body;
	}
}
