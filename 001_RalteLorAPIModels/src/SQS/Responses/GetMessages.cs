/*
 * Messages read from one queue; it extends APIResponse directly, so unlike the other SQS responses
 * it has no AWS status.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SQS.Responses
{
	public class GetMessages : APIResponse
	{
		public GetMessages() : base() { }

		[Newtonsoft.Json.JsonProperty("queueName")]
		public string QueueName;

		[Newtonsoft.Json.JsonProperty("messages")]
		public List<SQSMessage> SQSMessages;
	}
}
