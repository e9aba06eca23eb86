
/*
 * Request giving a queue-name prefix, which deserialization requires.
 */
namespace RalteLor.API.Models.SQS.Requests
{
	public class DeleteQueues
	{
		[Newtonsoft.Json.JsonProperty("queueBeginsWith"), Newtonsoft.Json.JsonRequired]
		public string BeginsWith;
	}
}
