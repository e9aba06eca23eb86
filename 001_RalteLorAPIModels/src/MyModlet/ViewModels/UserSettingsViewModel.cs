/*
 * JSON shape of a user's settings: a time zone name, an electricity price, a baseline date range
 * and a standby window held as TimeSpan values. Every key is JsonRequired.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System;

    public class UserSettingsViewModel
    {
        [JsonRequired, JsonProperty("timeZone")]
        public string TimeZone;

        [JsonRequired, JsonProperty("electricityPrice")]
        public double ElectricityPrice;

        [JsonRequired, JsonProperty("baselinePeriodStart")]
        public DateTime BaselinePeriodStart;

        [JsonRequired, JsonProperty("baselinePeriodEnd")]
        public DateTime BaselinePeriodEnd;

        [JsonRequired, JsonProperty("standbyStartTime")]
        public TimeSpan StandbyStartTime;

        [JsonRequired, JsonProperty("standbyEndTime")]
        public TimeSpan StandbyEndTime;
    }
}
