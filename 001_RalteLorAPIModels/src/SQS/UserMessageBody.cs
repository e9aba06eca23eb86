/*
 * Body of a user message: the user id, registration key, MAC address and device id it concerns, a
 * message type held as a byte, a boolean change value, a text field and the time it was sent.
 */
using System;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.SQS
{
	public class UserMessageBody
	{
		[Newtonsoft.Json.JsonProperty("userId")]
		public int UserId;

		[Newtonsoft.Json.JsonProperty("regKey")]
		public string RegKey;

		[Newtonsoft.Json.JsonProperty("macAddress")]
		public string MacAddress;

		[Newtonsoft.Json.JsonProperty("modletId")]
		public int ModletId;

		[Newtonsoft.Json.JsonProperty("userMessageType")]
		public byte UserMessageType;

		[Newtonsoft.Json.JsonProperty("changeValue")]
		public bool ChangeValue;

		[Newtonsoft.Json.JsonProperty("messageField")]
		public string MessageField;

		[Newtonsoft.Json.JsonProperty("sentAt")]
		public DateTime SentAt;
	}
}
