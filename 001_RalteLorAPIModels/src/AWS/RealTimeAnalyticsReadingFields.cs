/*
 * Name strings for RealTimeAnalyticsReading values. EpochSeconds maps to "Epoch" and
 * MacChannelEpoch to the composite name "MacPosEpoch"; the power, temperature, Email and ZipCode
 * entries return their own names.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    public static class RealTimeAnalyticsReadingFields
    {
        public static string EpochSeconds { get => "Epoch"; }
        public static string MacChannelEpoch { get => "MacPosEpoch"; }
        public static string Power { get => "Power"; }
        public static string IndoorTemp { get => "IndoorTemp"; }
        public static string OutdoorTemp { get => "OutdoorTemp"; }
        public static string Email { get => "Email"; }
        public static string ZipCode { get => "ZipCode"; }
    }
}
