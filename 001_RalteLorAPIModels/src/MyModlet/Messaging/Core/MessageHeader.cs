namespace RalteLor.API.Models.MyModlet.Messaging.Core
{
    /// <summary>
    /// Message header for transport device requests
    /// </summary>
    public class MessageHeader<TMessageType> where TMessageType : struct
    {
        /// <summary>
        /// Type value for identifying the particular body of message if
        /// there is one
        /// </summary>
        public TMessageType MessageType { get; set; }

        /// <summary>
        /// Version number indicating the version of a response
        /// </summary>
        public long? Version { get; set; }

        public override string ToString()
        {
            // A null Version formats as an empty string, for example "Type: X; V: ".
            return string.Format("Type: {0}; V: {1}", this.MessageType, this.Version);
        }
    }
}
