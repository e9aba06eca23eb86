
/*
 * Request to read messages from a required queue name, with an overall cap and a per-consumer cap,
 * each 0 if omitted.
 */
namespace RalteLor.API.Models.SQS.Requests
{
	public class GetMessages
	{
		[Newtonsoft.Json.JsonProperty("queueName"), Newtonsoft.Json.JsonRequired]
		public string QueueName;

		[Newtonsoft.Json.JsonProperty("maxMessages")]
		public int MaxMessages;

		[Newtonsoft.Json.JsonProperty("maxMessagesPerConsumer")]
		public int MaxMessagesPerConsumer;
	}
}
