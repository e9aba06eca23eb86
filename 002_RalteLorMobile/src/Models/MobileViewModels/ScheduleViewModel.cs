/*
 * Mobile view model around an API schedule. It copies the base schedule's values by reflection,
 * derives display text and colors for the dates and devices, and raises PropertyChanged for the
 * switch-related properties. Toggling activation or pet mode after construction is pushed back
 * through the owning SchedulesPage. Events are grouped into seven per-weekday lists sorted by
 * time, which the previous, next and midnight lookups walk backward or forward around the week.
 * _isInitialLoad stays true throughout construction, so values set there never trigger saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using Xamarin.Forms;

using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Views.Home.Tabs.Schedules;

namespace RalteLor.Mobile.Models.MobileViewModels
{
	public class ScheduleViewModel : API.Models.MyModlet.ViewModels.ScheduleViewModel, INotifyPropertyChanged
	{
        /// <summary>
        /// Page that receives save calls; null with the parameterless constructor, which therefore
        /// never saves.
        /// </summary>
        private SchedulesPage schedulesPage;
        private const string _degreeSymbol = "°";
        /// <summary>
        /// True while a constructor runs, and setters skip saving while it is set; the
        /// parameterless constructor never clears it.
        /// </summary>
        private bool _isInitialLoad;
        /// <summary>
        /// Set only by the wrapping constructor from EndDateUTC; the parameterless constructor
        /// leaves it false.
        /// </summary>
        private bool _isExpired;
        private bool _isActivated;
        private bool _showPetModeSwitch;
        private int _petModeIconSize;
        private bool _petModeIsOn;
        /// <summary>
        /// Lazily built cache of seven lists indexed by DayOfWeek, with Sunday at 0.
        /// </summary>
        private List<List<ScheduleEventViewModel>> _eventsByDay;

        public event PropertyChangedEventHandler PropertyChanged;

        public string DateStr { get; set; }
        public string DeviceListStr { get; set; }
        public Xamarin.Forms.Color DateStrColor { get; set; }
        public Xamarin.Forms.Color DeviceListColor { get; set; }
        public bool EnableActivatedSwitch { get; set; }
		/// <summary>
		/// A change notifies bindings, recomputes ShowPetModeSwitch, and after construction saves
		/// the new state for ScheduleId.
		/// </summary>
		public bool IsActivated 
		{
			get 
			{
                return _isActivated;
			}

			set 
			{
                if (_isActivated != value)
                {
                    _isActivated = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsActivated"));

                    // The pet mode switch is shown only for a schedule that is both unexpired and
                    // activated, and that has pet mode settings.
                    ShowPetModeSwitch = (!_isExpired && _isActivated && PetMode != null);

                    // Skipped during construction and when no page was given, so loading a
                    // schedule doesn't write it back.
                    if (!_isInitialLoad && schedulesPage != null)
                    {
                        schedulesPage.SaveScheduleState(ScheduleId, _isActivated);
                    }
                }
			}
		}
		/// <summary>
		/// Keeps PetModeIconSize in step: 24 when shown, 0 when hidden.
		/// </summary>
		public bool ShowPetModeSwitch 
		{
			get 
			{
                return _showPetModeSwitch;
            }

			set 
			{
                if (_showPetModeSwitch != value)
                {
                    _showPetModeSwitch = value;
                    PetModeIconSize = _showPetModeSwitch ? 24 : 0;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ShowPetModeSwitch"));
                }
			}
		}
		public int PetModeIconSize 
		{
			get 
			{
                return _petModeIconSize;
			}

			set 
			{
                if (_petModeIconSize != value)
                {
                    _petModeIconSize = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PetModeIconSize"));
                }
			}
		}
        /// <summary>
        /// After construction, a change sends the new on/off state together with PetMode's current
        /// temperatures, so PetMode must be non-null by then because its fields are read.
        /// </summary>
        public bool PetModeIsOn
        {
			get 
			{
                return _petModeIsOn;
			}

			set 
			{
                if (_petModeIsOn != value)
                {
                    _petModeIsOn = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("PetModeIsOn"));

                    if (!_isInitialLoad && schedulesPage != null)
                    {
                        schedulesPage.SavePetModeState(ScheduleId, new PetModeViewModel {
                            IsOn = _petModeIsOn,
                            PetSetTemperature = PetMode.PetSetTemperature,
                            UserSetTemperature = PetMode.UserSetTemperature
                        });
                    }
                }
			}
        }
        /// <summary>
        /// Built once from Schedule on first read; later edits to Schedule appear only after the
        /// setter replaces or clears the cache. Every read re-sorts each day by EventTime, and the
        /// lookups below depend on that order.
        /// </summary>
        public List<List<ScheduleEventViewModel>> EventsByDay
        {
            get
            {
                if (_eventsByDay == null)
                {
                    _eventsByDay = new List<List<ScheduleEventViewModel>> { new List<ScheduleEventViewModel>(), new List<ScheduleEventViewModel>(),
                                                                            new List<ScheduleEventViewModel>(), new List<ScheduleEventViewModel>(),
                                                                            new List<ScheduleEventViewModel>(), new List<ScheduleEventViewModel>(),
                                                                            new List<ScheduleEventViewModel>() };

                    foreach (var eventVM in Schedule)
                    {
                        // DayOfWeek casts to 0 for Sunday through 6 for Saturday, matching the
                        // seven list slots.
                        _eventsByDay[(int)eventVM.DayOfWeek].Add(eventVM);
                    }
                }

                foreach (var day in _eventsByDay)
                {
                    day.Sort(delegate (ScheduleEventViewModel a, ScheduleEventViewModel b)
                    {
                        return a.EventTime.CompareTo(b.EventTime);
                    });
                }
                return _eventsByDay;
            }

            set
            {
                _eventsByDay = value;
            }
        }

		/// <summary>
		/// Blank schedule with id -1, no events or devices, running from today for one year.
		/// </summary>
		public ScheduleViewModel()
		{
            _isInitialLoad = true;

            ScheduleId = -1;
            Name = "";
            Description = ""; 
            Schedule = new List<ScheduleEventViewModel>();
            Devices = new List<SimpleDevice>();
            StartDateUTC = DateTime.Today;
            EndDateUTC = DateTime.Today.AddYears(1);
		}

        public ScheduleViewModel(API.Models.MyModlet.ViewModels.ScheduleViewModel baseModel, SchedulesPage sp)
        {
            _isInitialLoad = true;

            schedulesPage = sp;

            // Copies every public base property that the derived type also exposes by name; a
            // property whose copy throws is logged and skipped, keeping its default.
            foreach (PropertyInfo baseProperty in typeof(API.Models.MyModlet.ViewModels.ScheduleViewModel).GetProperties())
            {
                PropertyInfo property = typeof(ScheduleViewModel).GetProperty(baseProperty.Name);
                if (property == null)
                    continue;

                try
                {
                    property.SetValue(this, baseProperty.GetValue(baseModel));
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Error -- ScheduleViewModel -- " + ex.Message);
                }
            }

            // A schedule whose end date has passed counts as expired and shows in the red-orange
            // style; format "d" uses the current culture's short date.
            if (EndDateUTC < DateTime.UtcNow)
            {
                _isExpired = true;
                DateStr = "Inactive since " + EndDateUTC.ToString("d");
                DateStrColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["RedOrange"];
            }
            else
            {
                _isExpired = false;
                DateStr = "Active " + StartDateUTC.ToString("d") +
                               " - " + EndDateUTC.ToString("d");
                DateStrColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["BrownishGray"];
            }

            // Device list string

            DeviceListStr = "";

            if (Devices != null)
            {
                // Joins names with ", ", e.g. "Fan, Heater", with no separator after the last.
                for (int i = 0; i < Devices.Count; i++)
                {
                    DeviceListStr += Devices[i].Name;
                    if (i < (Devices.Count - 1))
                        DeviceListStr += ", ";
                }
            }

            // A schedule with no named devices shows "No devices" and can't be switched on;
            // otherwise the switch is enabled only if the schedule is unexpired.
            if (DeviceListStr.Length > 0)
            {
                DeviceListColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["BrownishGray"];
                EnableActivatedSwitch = !_isExpired;
            }
            else
            {
                DeviceListColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["RedOrange"];

                DeviceListStr = "No devices";
                EnableActivatedSwitch = false;
            }

            // Set while _isInitialLoad is still true, so these assignments don't save anything.
            PetModeIsOn = (PetMode?.IsOn == true);
            // Unlike the IsActivated setter, this also requires devices, because
            // EnableActivatedSwitch is false without them.
            ShowPetModeSwitch = (EnableActivatedSwitch && IsActivated && PetMode != null);
            // Set explicitly because the ShowPetModeSwitch setter updates the icon size only when
            // its value changes.
            PetModeIconSize = _showPetModeSwitch ? 24 : 0;

            _isInitialLoad = false;
		}


        /// <summary>
        /// Finds the event in force at fromTime: the latest event earlier the same day, else the
        /// last event of the nearest preceding day.
        /// </summary>
        public ScheduleEventViewModel GetPreviousEvent(DateTime fromTime)
        {
            var todayDayOfWeek = (int)fromTime.DayOfWeek;

            List<ScheduleEventViewModel> eventList = null;
            ScheduleEventViewModel fromEvent = null;
            // Eight passes: at i = 7 the loop returns to fromTime's weekday a week earlier. E.g.
            // Wednesday 10:00 with Wednesday events at 8:00 and 18:00 gives 8:00; with only 18:00
            // it gives 18:00 through that wrap. The result is null only when all seven days are
            // empty.
            for (int i = 0; i <= 7; i++)
            {
                var dayIndex = todayDayOfWeek - i;
                if (dayIndex < 0) dayIndex += 7;

                eventList = EventsByDay[dayIndex];

                if (eventList.Count > 0)
                {
                    if (i == 0)
                    {
                        var time = fromTime.TimeOfDay;
                        for (int j = eventList.Count - 1; j >= 0; j--)
                        {
                            // Strictly earlier: an event exactly at fromTime doesn't count as
                            // previous.
                            if (eventList[j].EventTime < time)
                            {
                                fromEvent = eventList[j];
                                break;
                            }
                        }
                    }
                    else
                    {
                        fromEvent = eventList[eventList.Count - 1];
                    }

                    if (fromEvent != null)
                        return fromEvent;
                }
            }

            return null;
        }

        /// <summary>
        /// Mirror of GetPreviousEvent: the earliest event strictly later the same day, else the
        /// first event of the nearest following day, wrapping to the same weekday a week later. The
        /// result is null only when no day has events.
        /// </summary>
        public ScheduleEventViewModel GetNextEvent(DateTime fromTime)
        {
            var todayDayOfWeek = (int)fromTime.DayOfWeek;

            List<ScheduleEventViewModel> eventList = null;
            ScheduleEventViewModel toEvent = null;
            for (int i = 0; i <= 7; i++)
            {
                var dayIndex = todayDayOfWeek + i;
                if (dayIndex >= 7) dayIndex -= 7;

                eventList = EventsByDay[dayIndex];

                if (eventList.Count > 0)
                {
                    if (i == 0)
                    {
                        var time = fromTime.TimeOfDay;
                        for (int j = 0; j < eventList.Count; j++)
                        {
                            if (eventList[j].EventTime > time)
                            {
                                toEvent = eventList[j];
                                break;
                            }
                        }
                    }
                    else
                    {
                        toEvent = eventList[0];
                    }

                    if (toEvent != null)
                        return toEvent;
                }
            }

            return null;
        }

        /// <summary>
        /// State at the start of dayToCheck: the IsOn value of the last event on the nearest
        /// earlier day, starting from the day before and wrapping, so Sunday (0) checks Saturday
        /// (6) first. Returns false when the schedule has no events.
        /// </summary>
        public bool GetMidnightIsOn(int dayToCheck)
        {
            List<ScheduleEventViewModel> eventList = null;

            // i runs to 7, so the same weekday a week back is checked last.
            for (int i = 1; i <= 7; i++)
            {
                var dayIndex = dayToCheck - i;
                if (dayIndex < 0) dayIndex += 7;

                eventList = EventsByDay[dayIndex];

                if (eventList.Count > 0)
                {
                    return eventList[eventList.Count - 1].IsOn;
                }
            }

            return false;
        }

        public string GetPreviousEventStr(DateTime fromTime)
        {
            var prevEvent = GetPreviousEvent(fromTime);
            return GetPreviousEventStr(prevEvent);
        }

        /// <summary>
        /// Produces e.g. "On Mon at 8:00 AM, your device is ON", or an empty string when there is
        /// no event.
        /// </summary>
        public string GetPreviousEventStr(ScheduleEventViewModel prevEvent)
        {
            if (prevEvent != null)
            {
                var time = prevEvent.EventTime;
                string nextEventStr = prevEvent.IsOn ? "ON" : "OFF";

                var dayString = ScheduleFormatConverters.GetWeekdayAbbreviationFromIndex((int)prevEvent.DayOfWeek);
                return "On " + dayString + " at " + ScheduleFormatConverters.GetTimeStr(prevEvent.EventTime) + ", your device is " + nextEventStr;
            }

            return "";
        }

        public string GetNextEventStr(bool devicesPageStr, DateTime fromTime)
        {
            var nextEvent = GetNextEvent(fromTime);
            return GetNextEventStr(devicesPageStr, nextEvent);
        }

        /// <summary>
        /// On the devices page with pet mode on, an ON event shows the user temperature and an OFF
        /// event the pet temperature, e.g. "Next: 72°, Today 6:00 PM"; otherwise the event shows ON
        /// or OFF.
        /// </summary>
        public string GetNextEventStr(bool devicesPageStr, ScheduleEventViewModel nextEvent)
        {
            if (nextEvent != null)
            {
                var time = nextEvent.EventTime;
                string nextEventStr = nextEvent.IsOn ? "ON" : "OFF";
                if (devicesPageStr && PetMode != null && PetMode.IsOn)
                {
                    nextEventStr = nextEvent.IsOn ? PetMode.UserSetTemperature.ToString() : PetMode.PetSetTemperature.ToString();
                    nextEventStr += _degreeSymbol;
                }

                string dayString;
                // "Today" is judged against the current clock, not fromTime, and only for the
                // devices page.
                if (devicesPageStr && nextEvent.DayOfWeek == DateTime.Today.DayOfWeek && nextEvent.EventTime > DateTime.Now.TimeOfDay)
                {
                    dayString = "Today";
                }
                else
                {
                    dayString = ScheduleFormatConverters.GetWeekdayAbbreviationFromIndex((int)nextEvent.DayOfWeek);
                }

                if (devicesPageStr)
                {
                    return "Next: " + nextEventStr + ", " + dayString + " " + ScheduleFormatConverters.GetTimeStr(nextEvent.EventTime);
                }
                else
                {
                    return "On " + dayString + " at " + ScheduleFormatConverters.GetTimeStr(nextEvent.EventTime) + ", your device is " + nextEventStr;
                }
            }

            // With no upcoming event, the devices page falls back to the schedule name; other
            // callers get an empty string.
            if (devicesPageStr)
            {
                return "Schedule: " + Name;
            }

            return "";
        }
	}
}
