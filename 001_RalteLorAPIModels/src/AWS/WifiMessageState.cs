using System;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Dynamo DB store for WifiMessageTable messages.
    /// </summary>
    public class WifiMessageState
    {
        /// <summary>
        /// The latest version for the message type.
        /// </summary>
        public int CurrentVersion { get; set; }

        /// <summary>
        /// Is the WiFi message currently being processed.
        /// </summary>
        public bool IsCurrentlyProcessing { get; set; }

        /// <summary>
        /// The date/time of the request.
        /// </summary>
        public DateTime LastUpdatedTime { get; set; }

        /// <summary>
        /// The version number of the latest acknowledged message.
        /// </summary>
        public int LatestAckedVersion { get; set; }

        /// <summary>
        /// The Id of a WifiMessageType.
        /// </summary>
        public short MessageTypeId { get; set; }

        /// <summary>
        /// The MAC Address of a dongle or a WiFi modlet.
        /// </summary>
        public string ModletMac { get; set; }
    }
}
