/*
 * Device describes an appliance on a channel of a MAC, and DeviceFields supplies name strings for
 * its members.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.AWS
{
    public class DeviceFields
    {
        public static string ApplianceId { get => "ApplianceId"; }
        public static string ApplianceName { get => "ApplianceName"; }
        public static string ChannelPosition { get => "ChannelPosition"; }
        /// <summary>
        /// The returned name is "EpochSeconds", not the member name, while the Device member of the
        /// same name holds a DateTime.
        /// </summary>
        public static string LastUpdatedDate { get => "EpochSeconds"; }
        public static string MacAddress { get => "MacAddress"; }
    }

    public class Device
    {
        public int ApplianceId;
        public string ApplianceName;
        public int ChannelPosition;
        public DateTime LastUpdatedDate;
        public string MacAddress;
    }
}
