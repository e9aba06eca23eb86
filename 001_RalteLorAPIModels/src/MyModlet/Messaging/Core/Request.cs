/*
 * Abstract base for messaging-server requests: each instance gets a fresh RequestUid at
 * construction, carries a list of requested message headers and formats both for logs, while
 * subclasses supply Validate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalteLor.API.Models.MyModlet.Messaging.Core
{
    /// <summary>
    /// Represents a transport request sent from Messaging Server to client library.
    /// </summary>
    /// <typeparam name="TMessageType">It's MessageType or TriggeredMessageType</typeparam>
    public abstract class Request<TMessageType> where TMessageType : struct 
    {
        public abstract bool Validate();

        protected Request()
        {
            // Runs before any deserializer fills properties, so a RequestUid set afterwards
            // replaces the generated one.
            this.RequestUid = Guid.NewGuid();
        }

        public List<MessageHeader<TMessageType>> RequestedMessages { get; set; }

        public Guid RequestUid { get; set; }


        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("[Uid: {0}]", this.RequestUid);
            // Output is "[Uid: ...] { ...; }".
            builder.Append(" {");
            // A null list prints "[Uid: <guid>] {}"; two headers print "[Uid: <guid>] { Type: A;
            // V: 1; Type: B; V: ;}", a null Version showing as empty.
            if (this.RequestedMessages != null)
            {
                foreach (var message in this.RequestedMessages)
                {
                    builder.AppendFormat(" {0};", message);
                }
            }
            builder.Append("}");

            return builder.ToString();
        }
    }
}
