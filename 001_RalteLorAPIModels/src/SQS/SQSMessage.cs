/*
 * One received queue message: body, attributes, the receipt handle the delete requests take, and
 * its receive count.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SQS
{
    public class SQSMessage
    {
        /// <summary>
        /// Read from the key messageAttributesValue, not the messageAttributes key the send
        /// requests use.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("messageAttributesValue")]
        public Dictionary<string, string> MessageAttributes;

		[Newtonsoft.Json.JsonProperty("body")]
		public string Body;

		[Newtonsoft.Json.JsonProperty("receiptHandle")]
		public string ReceiptHandle;

		[Newtonsoft.Json.JsonProperty("ReceiveCount")]
		public uint ReceiveCount;
	}
}
