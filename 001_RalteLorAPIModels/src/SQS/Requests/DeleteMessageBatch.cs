/*
 * Request to delete several messages from one queue by receipt handle; deserialization throws when
 * queueName is missing or null.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SQS.Requests
{
	public class DeleteMessageBatch
	{
		[Newtonsoft.Json.JsonProperty("queueName"), Newtonsoft.Json.JsonRequired]
		public string QueueName;

		[Newtonsoft.Json.JsonProperty("receiptHandles")]
		public List<string> ReceiptHandles;
	}
}
