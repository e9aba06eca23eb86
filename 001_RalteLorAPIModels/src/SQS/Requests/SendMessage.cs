/*
 * Request to send one message to a required queue name, with a body and string attributes keyed by
 * name.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.SQS.Requests
{
	public class SendMessage
	{
		[Newtonsoft.Json.JsonProperty("queueName"), Newtonsoft.Json.JsonRequired]
		public string QueueName;

		[Newtonsoft.Json.JsonProperty("messageAttributes")]
		public Dictionary<string, string> MessageAttributes;

		[Newtonsoft.Json.JsonProperty("body")]
		public string Body;
	}
}
