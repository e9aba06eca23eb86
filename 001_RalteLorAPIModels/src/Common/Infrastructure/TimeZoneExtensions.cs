/*
 * Resolves UTC offsets and Windows time zone ids, falling back to US Eastern time when an offset
 * cannot be read. Offset strings go through getUtcOffset, which GetUtcOffsetOrDefaultEST wraps
 * with the Eastern fallback from GetCurrentESTUtcOffset; GetServerTimeZoneUTCOffset reports the
 * host's own zone instead. OlsonTimeZoneToTimeZoneInfoId translates region ids such as
 * America/Chicago into the ids that TimeZoneInfo.FindSystemTimeZoneById accepts. No state is
 * shared between calls apart from the Eastern id constant.
 */
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Common.Infrastructure
{
    public static class TimeZoneExtensions
    {
        /// <summary>
        /// A Windows-style id passed to FindSystemTimeZoneById for the Eastern fallback, and reused
        /// as the America/New_York mapping so both stay the same text.
        /// </summary>
        public const string DefaultEasternTimezoneId = "Eastern Standard Time";

        /// <summary>
        /// Parses with TimeSpan.TryParse and returns null, not an exception, for null or unparsable
        /// text. The format follows TimeSpan rules, not ISO offsets: "-05:00" gives minus five
        /// hours and "05:30" five and a half, but a bare "5" parses as five days, and a zone name
        /// like "Eastern Standard Time" gives null.
        /// </summary>
        public static TimeSpan? getUtcOffset(string timeZoneString)
        {
            TimeSpan offset;
            if (!TimeSpan.TryParse(timeZoneString, out offset))
                return null;

            return offset;
        }

        /// <summary>
        /// Never returns null: a null or unparsable string yields the Eastern offset in effect at
        /// call time, and any other string yields the parsed value unchanged, so "-07:00" gives
        /// minus seven hours.
        /// </summary>
        public static TimeSpan GetUtcOffsetOrDefaultEST(string timezone) {
            if (timezone == null)
                return GetCurrentESTUtcOffset();
            
            var utcOffset = getUtcOffset(timezone);

            // Text that is present but unreadable gets the same Eastern fallback as null, so
            // callers cannot tell the two cases apart from the result.
            if (utcOffset == null)
                return GetCurrentESTUtcOffset();

            return utcOffset ?? new TimeSpan();
        }

        /// <summary>
        /// Looks up the Eastern zone on each call and takes its offset for the current moment, so
        /// the result follows daylight saving: minus five hours in January and minus four in July.
        /// It throws TimeZoneNotFoundException if the host has no zone with this id.
        /// </summary>
        public static TimeSpan GetCurrentESTUtcOffset()
        {
            return TimeZoneInfo.FindSystemTimeZoneById(DefaultEasternTimezoneId).GetUtcOffset(DateTime.Now);
        }

        /// <summary>
        /// The offset of the machine's local zone at the current moment, independent of any Eastern
        /// setting; on a UTC host this is zero.
        /// </summary>
        public static TimeSpan GetServerTimeZoneUTCOffset()
        {
            return TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
        }       
      
        /// <summary>
        /// Convert Olson Time Zone Ids into .NET standard Time Zone Info Ids
        /// </summary>
        /// <remarks>
        /// Some assumptions have been made around certain time zone id's that have multiple mappings
        /// </remarks>
        /// <param name="olsonTimeZoneId">Time Zone Id used in javascript/olson based systems</param>
        /// <returns></returns>
        public static string OlsonTimeZoneToTimeZoneInfoId(string olsonTimeZoneId) {
            // The table is rebuilt on every call. Keys match exactly and case-sensitively, and Add
            // throws ArgumentException on a repeated key, so each Olson id may appear only once;
            // several keys may share one target, as Harare and Johannesburg do.
            var tzMap = new Dictionary<string, string>();
            tzMap.Add("Africa/Bangui", "W. Central Africa Standard Time");
            tzMap.Add("Africa/Cairo", "Egypt Standard Time");
            tzMap.Add("Africa/Casablanca", "Morocco Standard Time");
            tzMap.Add("Africa/Harare", "South Africa Standard Time");
            tzMap.Add("Africa/Johannesburg", "South Africa Standard Time");
            tzMap.Add("Africa/Lagos", "W. Central Africa Standard Time");
            tzMap.Add("Africa/Monrovia", "Greenwich Standard Time");
            tzMap.Add("Africa/Nairobi", "E. Africa Standard Time");
            tzMap.Add("Africa/Windhoek", "Namibia Standard Time");
            tzMap.Add("America/Anchorage", "Alaskan Standard Time");
            tzMap.Add("America/Argentina/San_Juan", "Argentina Standard Time"); //not a straight match, but seems to be the most appropriate option
            tzMap.Add("America/Asuncion", "Paraguay Standard Time");
            tzMap.Add("America/Bahia", "Bahia Standard Time");
            tzMap.Add("America/Bogota", "SA Pacific Standard Time");
            tzMap.Add("America/Buenos_Aires", "Argentina Standard Time");
            tzMap.Add("America/Caracas", "Venezuela Standard Time");
            tzMap.Add("America/Cayenne", "SA Eastern Standard Time");
            tzMap.Add("America/Chicago", "Central Standard Time");
            tzMap.Add("America/Chihuahua", "Mountain Standard Time (Mexico)");
            tzMap.Add("America/Cuiaba", "Central Brazilian Standard Time");
            tzMap.Add("America/Denver", "Mountain Standard Time");
            tzMap.Add("America/Fortaleza", "SA Eastern Standard Time");
            tzMap.Add("America/Godthab", "Greenland Standard Time");
            tzMap.Add("America/Guatemala", "Central America Standard Time");
            tzMap.Add("America/Halifax", "Atlantic Standard Time");
            tzMap.Add("America/Indianapolis", "US Eastern Standard Time");
            tzMap.Add("America/La_Paz", "SA Western Standard Time");
            tzMap.Add("America/Los_Angeles", "Pacific Standard Time");
            tzMap.Add("America/Mexico_City", "Mexico Standard Time");
            tzMap.Add("America/Montevideo", "Montevideo Standard Time");
            tzMap.Add("America/New_York", DefaultEasternTimezoneId);
            tzMap.Add("America/Noronha", "UTC-02");
            tzMap.Add("America/Phoenix", "US Mountain Standard Time");
            tzMap.Add("America/Regina", "Canada Central Standard Time");
            tzMap.Add("America/Santa_Isabel", "Pacific Standard Time (Mexico)");
            tzMap.Add("America/Santiago", "Pacific SA Standard Time");
            tzMap.Add("America/Sao_Paulo", "E. South America Standard Time");
            tzMap.Add("America/St_Johns", "Newfoundland Standard Time");
            tzMap.Add("America/Tijuana", "Pacific Standard Time");
            tzMap.Add("Antarctica/McMurdo", "New Zealand Standard Time");
            tzMap.Add("Atlantic/South_Georgia", "UTC-02");
            tzMap.Add("Asia/Almaty", "Central Asia Standard Time");
            tzMap.Add("Asia/Amman", "Jordan Standard Time");
            tzMap.Add("Asia/Baghdad", "Arabic Standard Time");
            tzMap.Add("Asia/Baku", "Azerbaijan Standard Time");
            tzMap.Add("Asia/Bangkok", "SE Asia Standard Time");
            tzMap.Add("Asia/Beirut", "Middle East Standard Time");
            tzMap.Add("Asia/Calcutta", "India Standard Time");
            tzMap.Add("Asia/Colombo", "Sri Lanka Standard Time");
            tzMap.Add("Asia/Damascus", "Syria Standard Time");
            tzMap.Add("Asia/Dhaka", "Bangladesh Standard Time");
            tzMap.Add("Asia/Dubai", "Arabian Standard Time");
            tzMap.Add("Asia/Irkutsk", "North Asia East Standard Time");
            tzMap.Add("Asia/Jerusalem", "Israel Standard Time");
            tzMap.Add("Asia/Kabul", "Afghanistan Standard Time");
            tzMap.Add("Asia/Kamchatka", "Kamchatka Standard Time");
            tzMap.Add("Asia/Karachi", "Pakistan Standard Time");
            tzMap.Add("Asia/Katmandu", "Nepal Standard Time");
            // Asia/Calcutta and Asia/Kolkata both lead to India Standard Time, so either spelling
            // resolves.
            tzMap.Add("Asia/Kolkata", "India Standard Time");
            tzMap.Add("Asia/Krasnoyarsk", "North Asia Standard Time");
            tzMap.Add("Asia/Kuala_Lumpur", "Singapore Standard Time");
            tzMap.Add("Asia/Kuwait", "Arab Standard Time");
            tzMap.Add("Asia/Magadan", "Magadan Standard Time");
            tzMap.Add("Asia/Muscat", "Arabian Standard Time");
            tzMap.Add("Asia/Novosibirsk", "N. Central Asia Standard Time");
            tzMap.Add("Asia/Oral", "West Asia Standard Time");
            tzMap.Add("Asia/Rangoon", "Myanmar Standard Time");
            tzMap.Add("Asia/Riyadh", "Arab Standard Time");
            tzMap.Add("Asia/Seoul", "Korea Standard Time");
            tzMap.Add("Asia/Shanghai", "China Standard Time");
            tzMap.Add("Asia/Singapore", "Singapore Standard Time");
            tzMap.Add("Asia/Taipei", "Taipei Standard Time");
            tzMap.Add("Asia/Tashkent", "West Asia Standard Time");
            tzMap.Add("Asia/Tbilisi", "Georgian Standard Time");
            tzMap.Add("Asia/Tehran", "Iran Standard Time");
            tzMap.Add("Asia/Tokyo", "Tokyo Standard Time");
            tzMap.Add("Asia/Ulaanbaatar", "Ulaanbaatar Standard Time");
            tzMap.Add("Asia/Vladivostok", "Vladivostok Standard Time");
            tzMap.Add("Asia/Yakutsk", "Yakutsk Standard Time");
            tzMap.Add("Asia/Yekaterinburg", "Ekaterinburg Standard Time");
            tzMap.Add("Asia/Yerevan", "Armenian Standard Time");
            tzMap.Add("Atlantic/Azores", "Azores Standard Time");
            tzMap.Add("Atlantic/Cape_Verde", "Cape Verde Standard Time");
            tzMap.Add("Atlantic/Reykjavik", "Greenwich Standard Time");
            tzMap.Add("Australia/Adelaide", "Cen. Australia Standard Time");
            tzMap.Add("Australia/Brisbane", "E. Australia Standard Time");
            tzMap.Add("Australia/Darwin", "AUS Central Standard Time");
            tzMap.Add("Australia/Hobart", "Tasmania Standard Time");
            tzMap.Add("Australia/Perth", "W. Australia Standard Time");
            tzMap.Add("Australia/Sydney", "AUS Eastern Standard Time");
            tzMap.Add("Etc/GMT", "UTC");
            // Etc/GMT signs are inverted relative to UTC notation: Etc/GMT+11 is eleven hours
            // behind UTC, hence UTC-11, and Etc/GMT-12 maps to UTC+12.
            tzMap.Add("Etc/GMT+11", "UTC-11");
            tzMap.Add("Etc/GMT+12", "Dateline Standard Time");
            tzMap.Add("Etc/GMT+2", "UTC-02");
            tzMap.Add("Etc/GMT-12", "UTC+12");
            tzMap.Add("Europe/Amsterdam", "W. Europe Standard Time");
            tzMap.Add("Europe/Athens", "GTB Standard Time");
            tzMap.Add("Europe/Belgrade", "Central Europe Standard Time");
            tzMap.Add("Europe/Berlin", "W. Europe Standard Time");
            tzMap.Add("Europe/Brussels", "Romance Standard Time");
            tzMap.Add("Europe/Budapest", "Central Europe Standard Time");
            tzMap.Add("Europe/Dublin", "GMT Standard Time");
            tzMap.Add("Europe/Helsinki", "FLE Standard Time");
            tzMap.Add("Europe/Istanbul", "GTB Standard Time");
            tzMap.Add("Europe/Kiev", "FLE Standard Time");
            tzMap.Add("Europe/London", "GMT Standard Time");
            tzMap.Add("Europe/Minsk", "E. Europe Standard Time");
            tzMap.Add("Europe/Moscow", "Russian Standard Time");
            tzMap.Add("Europe/Paris", "Romance Standard Time");
            // Central European Standard Time is a different id from the Central Europe Standard
            // Time used for Belgrade and Budapest; each target must be spelled exactly as the
            // system id.
            tzMap.Add("Europe/Sarajevo", "Central European Standard Time");
            tzMap.Add("Europe/Warsaw", "Central European Standard Time");
            tzMap.Add("Indian/Mauritius", "Mauritius Standard Time");
            tzMap.Add("Pacific/Apia", "Samoa Standard Time");
            tzMap.Add("Pacific/Auckland", "New Zealand Standard Time");
            tzMap.Add("Pacific/Fiji", "Fiji Standard Time");
            tzMap.Add("Pacific/Guadalcanal", "Central Pacific Standard Time");
            tzMap.Add("Pacific/Guam", "West Pacific Standard Time");
            tzMap.Add("Pacific/Honolulu", "Hawaiian Standard Time");
            tzMap.Add("Pacific/Pago_Pago", "UTC-11");
            tzMap.Add("Pacific/Port_Moresby", "West Pacific Standard Time");
            tzMap.Add("Pacific/Tongatapu", "Tonga Standard Time");

            // Stays null when the key is absent, which is what callers get for any unmapped id.
            string tzId = null;
            
            // A null olsonTimeZoneId makes TryGetValue throw ArgumentNullException, and nothing
            // here catches it.
            if (tzMap.TryGetValue(olsonTimeZoneId, out tzId))
            { 
                try
                {
                    // The result is discarded and both not-found and invalid-zone exceptions are
                    // swallowed, so the mapped id is returned even when this host cannot load it;
                    // callers that pass it to FindSystemTimeZoneById must handle that case.
                    TimeZoneInfo.FindSystemTimeZoneById(tzId);
                }
                catch (TimeZoneNotFoundException e)
                {
                    //it's ok if we don't know about this timezone.
                }
                catch (InvalidTimeZoneException e)
                {
                    //it's ok if we don't know about this timezone.
                }
            }

            // Returns the mapped Windows id or null; nothing here converts any times.
            return tzId;
        }
    }
}
