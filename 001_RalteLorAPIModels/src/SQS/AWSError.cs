
/*
 * Error status of an AWS call: an error flag with a code and message.
 */
namespace RalteLor.API.Models.SQS
{
	public class AWSError
	{
		[Newtonsoft.Json.JsonProperty("isError")]
		public bool IsError;

		[Newtonsoft.Json.JsonProperty("errorCode")]
		public string ErrorCode;

		[Newtonsoft.Json.JsonProperty("errorMessage")]
		public string ErrorMessage;
	}
}
