/*
 * Request to delete one message by receipt handle; a missing or null queueName fails
 * deserialization.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SQS.Requests
{
	public class DeleteMessage
	{
		[Newtonsoft.Json.JsonProperty("queueName"), Newtonsoft.Json.JsonRequired]
		public string QueueName;

		[Newtonsoft.Json.JsonProperty("receiptHandle")]
		public string ReceiptHandle;
	}
}
