/*
 * Request to send a list of BatchMessage entries to one queue, whose name is required.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.SQS.Requests
{
	public class SendMessageBatch
	{
		[Newtonsoft.Json.JsonProperty("queueName"), Newtonsoft.Json.JsonRequired]
		public string QueueName;

		[Newtonsoft.Json.JsonProperty("batchMessages")]
		public List<BatchMessage> BatchMessages;
	}
}
