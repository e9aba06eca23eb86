/*
 * JSON shapes for a schedule. ScheduleViewModel holds a list of day-of-week on/off events and its
 * devices as id and name pairs. It also holds a UTC date range, an activation flag and optional
 * pet-mode settings.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class SimpleDevice
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class ScheduleViewModel
    {
        [JsonProperty("scheduleId")]
        public int ScheduleId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("schedule")]
        public List<ScheduleEventViewModel> Schedule { get; set; }

        [JsonProperty("devices")]
        public List<SimpleDevice> Devices { get; set; }

        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        [JsonProperty("isActivated")]
        public bool IsActivated { get; set; }

        [JsonProperty("petMode")]
        public PetModeViewModel PetMode { get; set; }

        /// <summary>
        /// Both lists start empty so callers can add to them without null checks; PetMode stays
        /// null until set.
        /// </summary>
        public ScheduleViewModel()
        {
            this.Devices = new List<SimpleDevice>();
            this.Schedule = new List<ScheduleEventViewModel>();
        }
    }

    public class ScheduleEventViewModel
    {
        /// <summary>
        /// Without a StringEnumConverter, Newtonsoft writes this enum as its number, with Sunday as
        /// 0.
        /// </summary>
        [JsonProperty("dayOfWeek")]
        public DayOfWeek DayOfWeek { get; set; }

        [JsonProperty("eventTime")]
        public TimeSpan EventTime { get; set; }

        [JsonProperty("isOn")]
        public bool IsOn { get; set; }

        /// <summary>
        /// This is the only constructor and it takes all three values, so an event cannot be
        /// created without arguments.
        /// </summary>
        public ScheduleEventViewModel(DayOfWeek d, TimeSpan t, bool isOn)
        {
            this.DayOfWeek = d;
            this.EventTime = t;
            this.IsOn = isOn;
        }

    }

}
