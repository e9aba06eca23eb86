/*
 * Defines a request record and ClientRequestFields, whose static properties each return the
 * matching property's own name as a string, so the two lists must change together when a property
 * is added or renamed.
 */
using System;

namespace RalteLor.API.Models.AWS
{
    public static class ClientRequestFields
    {
        public static string AddedDateUtc { get => "AddedDateUtc"; }
        public static string DongleMac { get => "DongleMac"; }
        public static string MessageTypeId { get => "MessageTypeId"; }
        public static string RequestUid { get => "RequestUid"; }
        public static string ServerUid { get => "ServerUid"; }
        public static string Version { get => "Version"; }
        public static string VersionBin { get => "VersionBin"; }
    }
    public class ClientRequest
    {
        public DateTime AddedDateUtc { get; set; }

        public string DongleMac { get; set; }

        public short MessageTypeId { get; set; }

        /// <summary>
        /// Guid is a value type, so a new instance holds Guid.Empty until this is set.
        /// </summary>
        public Guid RequestUid { get; set; }

        public int ServerUid { get; set; }

        /// <summary>
        /// Version is a long and VersionBin is separate text; neither is derived from the other
        /// here.
        /// </summary>
        public long Version { get; set; }

        public string VersionBin { get; set; }
    }
}
