/*
 * Holds messaging-server connection settings and a matching exception type. GetServerUrl combines
 * only Scheme, Host, Port and Path through UriBuilder; Timeout, ClientKey, UserId and HttpMethod
 * are carried for callers but take no part in the URL.
 */
using System;
using System.Runtime.Serialization;

namespace RalteLor.API.Models.MyModlet.Messaging.Core
{
    public class MessagingServerConnection
    {
        public string Scheme { get; set; }

        public string Host { get; set; }

        public string Path { get; set; }

        public int Port { get; set; }

        public int Timeout { get; set; }

        public string ClientKey { get; set; }

        public int UserId { get; set; }

        public string HttpMethod { get; set; }

        public virtual string GetServerUrl()
        {
            UriBuilder builder = new UriBuilder()
            {
                Scheme = this.Scheme,
                Host = this.Host,
                Port = this.Port,
                Path = this.Path
            };

            return builder.Uri.ToString();
        }
    }

    [Serializable]
    public class MessagingServerException : Exception
    {
        public MessagingServerException() { }

        public MessagingServerException(string message) : base(message) { }

        public MessagingServerException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Serialization constructor that the [Serializable] exception pattern needs so the
        /// exception can be rebuilt after crossing a serialization boundary.
        /// </summary>
        protected MessagingServerException(
            System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context) 
            : base(info, context) {}
    }
}
