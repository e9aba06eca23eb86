using RalteLor.API.Models.AWS;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.Common.Infrastructure;
using static RalteLor.API.Models.Common.Errors.Definitions;

// An error as a caller reports it: IsError and the message text for the type.
var error = new APIError(ErrorType.WrongPassword, "login rejected");
Console.WriteLine($"APIError: IsError={error.IsError}, Message=\"{error.Message}\"");

// What kind of modlet a hardware version stands for.
foreach (var hw in new[] { "0201", "0405", "2001" })
{
    Console.WriteLine($"Hardware {hw}: {ModletsHelper.GetModletType(hw)} ({ModletsHelper.GetModletTypeName(hw)})");
}

// A MAC address in the other byte order.
Console.WriteLine($"MAC 000D6F0001A2B3C4 reversed: {ModletsHelper.ChangeEndian("000D6F0001A2B3C4")}");

// A UTC offset as stored in a profile, and the Windows zone for an Olson id.
Console.WriteLine($"UTC offset \"-07:00\": {TimeZoneExtensions.getUtcOffset("-07:00")}");
Console.WriteLine($"America/Chicago maps to: {TimeZoneExtensions.OlsonTimeZoneToTimeZoneInfoId("America/Chicago")}");

// Readings that arrived twice, de-duplicated by MAC, channel and time, then put in time order.
var readings = new List<Reading>
{
    new Reading { MacAddress = "000D6F0001A2B3C4", ChannelPosition = 1, EpochSeconds = 1700000060, Power = 12 },
    new Reading { MacAddress = "000D6F0001A2B3C4", ChannelPosition = 1, EpochSeconds = 1700000000, Power = 10 },
    new Reading { MacAddress = "000D6F0001A2B3C4", ChannelPosition = 1, EpochSeconds = 1700000060, Power = 12 },
    new Reading { MacAddress = "000D6F0001A2B3C4", ChannelPosition = 2, EpochSeconds = 1700000000, Power = 7 },
};
var unique = readings.Distinct(new ReadingEqualityComparer()).ToList();
unique.Sort(new ReadingComparer());
Console.WriteLine($"{readings.Count} readings, {unique.Count} after de-duplication:");
foreach (var r in unique)
{
    Console.WriteLine($"  {r.MacAddress} ch{r.ChannelPosition} at {r.EpochSeconds}: {r.Power} W");
}
