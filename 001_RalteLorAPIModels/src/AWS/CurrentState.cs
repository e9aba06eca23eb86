/*
 * Holds a record with a MAC, a message type id, a text payload and two timestamps;
 * CurrentStateFields returns each property's name as a string.
 */
using System;

namespace RalteLor.API.Models.AWS
{
    public static class CurrentStateFields
    {
        public static string CurrentVersion { get => "CurrentVersion"; }
        public static string Data { get => "Data"; }
        public static string DongleMac { get => "DongleMac"; }
        public static string MessageTypeId { get => "MessageTypeId"; }
        public static string UpdatedDateUtc { get => "UpdatedDateUtc"; }
    }

    public class CurrentState
    {
        /// <summary>
        /// CurrentVersion is a DateTime, not a number, unlike the long Version on ClientRequest.
        /// </summary>
        public DateTime CurrentVersion { get; set; }

        public string Data { get; set; }

        public string DongleMac { get; set; }

        public short MessageTypeId { get; set; }

        public DateTime UpdatedDateUtc { get; set; }
    }
}
