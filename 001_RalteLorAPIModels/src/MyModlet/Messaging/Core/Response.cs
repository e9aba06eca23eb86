/*
 * Messaging-server response holding a list of messages plus an error flag and text; ToString
 * summarizes the count and each message header.
 */
using System.Collections.Generic;
using System.Text;

namespace RalteLor.API.Models.MyModlet.Messaging.Core
{
    public class Response<TMessageType> where TMessageType : struct
    {
        public List<Message<TMessageType>> Messages { get; set; }
        public bool IsError { get; set; }
        public string ErrorMessage { get; set; }
        
		public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Null Messages counts as 0 and prints "Msg. count: 0; "; two messages give "Msg.
            // count: 2; Type: A; V: 1; Type: B; V: ; ".
            builder.AppendFormat(
                "Msg. count: {0}; ",
                this.Messages != null ? this.Messages.Count : 0);
            if (this.Messages != null)
            {
                foreach (Message<TMessageType> message in this.Messages)
                {
                    builder.AppendFormat("{0}; ", message.Header);
                }
            }
            return builder.ToString();
        }
    }
}
