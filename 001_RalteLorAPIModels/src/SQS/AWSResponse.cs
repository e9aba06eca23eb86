/*
 * Base for the SQS responses, adding an AWS status to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SQS
{
    public class AWSResponse : APIResponse
    {
        public AWSResponse() : base()
        {
			// Defaults to no error with empty code and message, so awsStatus starts non-null.
			awsStatus = new AWSError()
			{
				IsError = false,
				ErrorCode = "",
				ErrorMessage = ""
			};
        }

        [Newtonsoft.Json.JsonProperty("AWSStatus")]
        public AWSError awsStatus { get; set; }
    }
}
