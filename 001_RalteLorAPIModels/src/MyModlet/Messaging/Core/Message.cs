namespace RalteLor.API.Models.MyModlet.Messaging.Core
{
    /// <summary>
    /// Represents the message transferred across Messaging Server, either from Client library to Messaging Server
    /// or from Messaging Server back to client library.
    /// </summary>
    /// <typeparam name="TMessageType">It's MessageType or TriggeredMessageType. It's up to specific client
    /// library how to define its message types. Client library defines message types as enums.</typeparam>
    public class Message<TMessageType> where TMessageType : struct
    {
        /// <summary>
        /// Message header contains all header information.
        /// </summary>
        public MessageHeader<TMessageType> Header { get; set; }

        /// <summary>
        /// Message body. It has no real type, actually.
        /// It can be anything.
        /// </summary>
        public object Body { get; set; }
    }
}
