namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Represents a Wifi message type.
    /// </summary>
    public class WifiMessageType
    {
        /// <summary>
        /// Unique Id for the type of Wifi message.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Simple name of the Wifi message type.  Must be unique.
        /// </summary>
        public string Name { get; set; }
    }
}
