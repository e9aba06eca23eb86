/*
 * Device energy models: DeviceSummaryBase carries identity, DeviceSummary adds the last reading,
 * wasted power and online flags, and DeviceUsage records kWh over one named period. Fields without
 * JsonProperty serialize under their C# names.
 */
using Newtonsoft.Json;
using System;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class DeviceSummaryBase {
        public int ApplianceId;
        public string Name;
        public string Location;
    }
    /// <summary>
    /// Some JSON keys differ from field names, for example NumberOfDaysInPeriod is numberOfDays and
    /// KWhUsed is kWh.
    /// </summary>
    public class DeviceUsage {
        [JsonProperty("periodName")]
        public string PeriodName;

        [JsonProperty("numberOfDays")]
        public int NumberOfDaysInPeriod;

        [JsonProperty("startDate")]
        public DateTime StartDate;

        [JsonProperty("endDate")]
        public DateTime EndDate;

        [JsonProperty("kWh")]
        public float KWhUsed;
    }

    public class DeviceSummary : DeviceSummaryBase {
        public DateTime LastReading;
        public float AverageWastedPower;
        public bool DongleOnline;
        public bool ModletOnline;
        public bool ThermostatOnline;

        public DeviceSummary() { }
        
        /// <summary>
        /// Copies all eight fields from x, including the three inherited ones; each is a value or a
        /// string, so the copy shares nothing mutable with x.
        /// </summary>
        public DeviceSummary(DeviceSummary x) {
            LastReading = x.LastReading;
            ApplianceId = x.ApplianceId;
            Name = x.Name;
            Location = x.Location;
            AverageWastedPower = x.AverageWastedPower;
            DongleOnline = x.DongleOnline;
            ModletOnline = x.ModletOnline;
            ThermostatOnline = x.ThermostatOnline;
        }
    }
}
