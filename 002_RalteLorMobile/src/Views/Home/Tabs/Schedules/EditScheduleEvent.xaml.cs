/*
 * Lets the user choose an ON and an OFF time for one weekday of a device schedule, checks the
 * range against that day's existing events, and passes the updated per-day event lists back to the
 * page beneath it. The constructor works on JSON round-trip copies of the schedule and both
 * events, so the caller's objects are not modified until submit. The picker handlers write the
 * chosen time into the copied events and refresh the day labels and the neighbouring-event labels.
 * Submit runs ValidateTimeRange, then SaveNewTimeRange, then calls AddNewTimeRange on an
 * EditSchedule page below this one before popping.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Models.MobileViewModels;
using ScheduleViewModel = RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditScheduleEvent : ContentPage
    {
        /// <summary>
        /// Working copy of the schedule. Submit adds the new events to its EventsByDay lists, which
        /// are indexed by (int)DayOfWeek.
        /// </summary>
        ScheduleViewModel _schedule;
        /// <summary>
        /// Copies of the two events being edited. Their EventTime values follow the picker
        /// selections.
        /// </summary>
        ScheduleEventViewModel _onEvent, _offEvent;
        /// <summary>
        /// An OFF time of 00:00 means the range ends at the start of the following day, not the ON
        /// day.
        /// </summary>
        TimeSpan _midnight = new TimeSpan(0, 0, 0);

        /// <summary>
        /// Blocks a second submit while alerts or navigation are pending. It is cleared when
        /// validation fails and whenever the page appears.
        /// </summary>
        bool _submitButtonActive;

        public EditScheduleEvent(bool isEditMode, ScheduleViewModel s, ScheduleEventViewModel onEvent, ScheduleEventViewModel offEvent)
        {
            InitializeComponent();

            // The schedule object(s) are passed by reference to the EditScheduleEvent page.
            // When the OnAppearing method is subsequently triggered when the page gets navigated back to, the editted events get saved.
            // By deep cloning these schedule event objects, this effect is prevented from occuring.
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(s);
            _schedule = Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleViewModel>(jsonString);
            _schedule.EventsByDay = null;
            string jsonStringOnEvent = Newtonsoft.Json.JsonConvert.SerializeObject(onEvent);
            _onEvent = Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleEventViewModel>(jsonStringOnEvent);
            string jsonStringOffEvent = Newtonsoft.Json.JsonConvert.SerializeObject(offEvent);
            _offEvent = Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleEventViewModel>(jsonStringOffEvent);

            if (isEditMode)
            {
                Title = "Edit " + _onEvent.DayOfWeek + " Times";

                // Remove original time range from ScheduleViewModel object, so we can later replace it with the new event times
                int eventToRemove = _schedule.EventsByDay[(int)_onEvent.DayOfWeek].FindIndex(x => x.EventTime == _onEvent.EventTime);
                if (eventToRemove != -1)
                {
                    _schedule.EventsByDay[(int)_onEvent.DayOfWeek].RemoveAt(eventToRemove);
                }

                // Only an OFF entry at this time is removed. An ON entry at the same time is kept,
                // such as the next range starting exactly where this one ended.
                int secondEventToRemove = _schedule.EventsByDay[(int)_offEvent.DayOfWeek].FindIndex(x => x.EventTime == _offEvent.EventTime);
                if (secondEventToRemove != -1 && !_schedule.EventsByDay[(int)_offEvent.DayOfWeek][secondEventToRemove].IsOn)
                {
                    _schedule.EventsByDay[(int)_offEvent.DayOfWeek].RemoveAt(secondEventToRemove);
                }
            }
            else
            {
                Title = "Add " + _onEvent.DayOfWeek + " Times";
            }

            // SetDayLabels runs first and aligns the OFF event's day with the ON day before the
            // neighbouring events are looked up.
            InitOnAndOffEvents();
            SetPrevAndNextEvents();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Returning to this page re-enables submit.
            _submitButtonActive = false;
        }

        public void Handle_OnTimeFocus(object sender, Object e)
        {
            // Clearing both borders first leaves only the frame being edited highlighted.
            ResetFocusBorderColors();
            OnFrame.BorderColor = (Color)Application.Current.Resources["BrownishGray"];
            OnTimePicker.IsOpen = true;
        }

        public void Handle_OffTimeFocus(object sender, Object e)
        {
            ResetFocusBorderColors();
            OffFrame.BorderColor = (Color)Application.Current.Resources["BrownishGray"];
            OffTimePicker.IsOpen = true;
        }

        public void Handle_OnSelected(object sender, Object e)
        {
            ResetFocusBorderColors();
            var selectedTime = OnTimePicker.GetSelectedTime();
            // If the picker returns no time, the entry text and the event stay unchanged.
            if (selectedTime.HasValue)
            {
                OnEventEntry.Text = ScheduleFormatConverters.GetTimeStr(selectedTime.Value);
                _onEvent.EventTime = selectedTime.Value;

                SetPrevAndNextEvents();
            }
        }

        public void Handle_OffSelected(object sender, Object e)
        {
            ResetFocusBorderColors();
            var selectedTime = OffTimePicker.GetSelectedTime();
            if (selectedTime.HasValue)
            {
                OffEventEntry.Text = ScheduleFormatConverters.GetTimeStr(selectedTime.Value);
                _offEvent.EventTime = selectedTime.Value;

                // The OFF day depends on whether OFF is midnight, so the labels and the OFF day
                // are recomputed here. An ON change leaves the days as they are.
                SetDayLabels();
                SetPrevAndNextEvents();
            }
        }

        public void Handle_CancelSelected(object sender, Object e)
        {
            ResetFocusBorderColors();
        }

        public async void Handle_SubmitClicked(object sender, EventArgs eventArgs)
        {
            if (!_submitButtonActive)
            {
                _submitButtonActive = true;

                if (await ValidateTimeRange())
                {
                    SaveNewTimeRange();

                    // Count - 2 is the page directly beneath this one. If it is not an
                    // EditSchedule, the lists are not passed back, but the page still pops.
                    var editPage = Navigation.NavigationStack[Navigation.NavigationStack.Count - 2];
                    var openEditPage = editPage as EditSchedule;

                    if (openEditPage != null)
                    {
                        openEditPage.AddNewTimeRange(_schedule.EventsByDay);
                    }

                    await Navigation.PopAsync();
                }
                else
                {
                    _submitButtonActive = false;
                }
            }
        } 

        async Task<bool> ValidateTimeRange()
        {
            // Midnight is tested separately because 00:00 compares lower than every other time.
            // For example, ON 22:00 with OFF 00:00 passes the first check, while ON 10:00 with OFF
            // 09:00 fails it.
            bool isOnMidnight = _onEvent.EventTime == _midnight;
            bool isOffMidnight = _offEvent.EventTime == _midnight;

            // Check whether the ON time comes after the OFF time
            if (_onEvent.EventTime > _offEvent.EventTime && !isOffMidnight)
            {
                await DisplayAlert("ON time must be before OFF time", "", "OK");
                return false;
            }

            // Check whether there are any events on this day
            if (_schedule.EventsByDay[(int)_onEvent.DayOfWeek].Count > 0)
            {
                var eventsOnDay = _schedule.EventsByDay[(int)_onEvent.DayOfWeek];
                TimeSpan eventTime;

                // Check whether there is any overlap with existing schedule events to allow before adding ON and OFF events
                for (int i = 0; i < eventsOnDay.Count; i++)
                {
                    eventTime = eventsOnDay[i].EventTime;
                    if (_onEvent.EventTime == eventTime && !isOnMidnight)
                    {
                        await DisplayAlert("ON time is already scheduled", "Consider editing your existing time range instead.", "OK");
                        return false;
                    }
                    else if (_onEvent.EventTime == eventTime && isOnMidnight)
                    {
                        if (eventsOnDay.Count > i + 1)
                        {
                            eventTime = eventsOnDay[i + 1].EventTime; 
                        }
                        else
                        {
                            return true;
                        }
                    }

                    // Any existing event inside (ON, OFF] overlaps the new range. For example, new
                    // 08:00–12:00 against an existing 10:00 fails.
                    if (_onEvent.EventTime < eventTime && (_offEvent.EventTime >= eventTime || isOffMidnight))
                    {
                        await DisplayAlert("There is already an event on " + _onEvent.DayOfWeek + "s at " + ScheduleFormatConverters.GetTimeStr(eventTime) + ".", "Please adjust your times to avoid overlapping schedule time ranges.", "OK");
                        return false;
                    }
                    else if (_onEvent.EventTime < eventTime && _offEvent.EventTime < eventTime && !isOffMidnight)
                    {
                        if (!eventsOnDay[i].IsOn)
                        {
                            await DisplayAlert("Your device is already ON on " + _onEvent.DayOfWeek + "s at " + ScheduleFormatConverters.GetTimeStr(_onEvent.EventTime) + ".", "Consider editing your existing time range instead.", "OK");
                            return false;
                        }
                        else
                        {
                            return true; // This check must be done to prevent falling through to the check against the most recent event on the list
                        }
                    }
                }

                // New time range comes after all other existing schedule events
                var latestEvent = eventsOnDay[eventsOnDay.Count - 1];
                if (_onEvent.EventTime > latestEvent.EventTime && (_offEvent.EventTime > latestEvent.EventTime || isOffMidnight) && latestEvent.IsOn)
                {
                    await DisplayAlert("Your device is already ON on " + _onEvent.DayOfWeek + "s at " + ScheduleFormatConverters.GetTimeStr(_onEvent.EventTime) + ".", "Consider editing your existing time range instead.", "OK");
                    return false;
                }
            }

            return true;
        }

        void SaveNewTimeRange()
        {     
            // Assumes ValidateTimeRange has passed. The events are appended unsorted to the lists
            // for their days.
            bool isOnMidnight = _onEvent.EventTime == _midnight;
            bool isOffMidnight = _offEvent.EventTime == _midnight;
            bool isOnExisting = false;
            bool isOffExisting = false;

            // For ON events that occur at midnight, change the event created at index 0 to _onEvent.
            if (isOnMidnight)
            {
                int prevEventAtMidnight = _schedule.EventsByDay[(int)_onEvent.DayOfWeek].FindIndex(x => x.EventTime == _midnight);
                if (prevEventAtMidnight > -1)
                {
                    _schedule.EventsByDay[(int)_onEvent.DayOfWeek][prevEventAtMidnight] = _onEvent;
                    isOnExisting = true;
                }
            }

            // For OFF events that occur at midnight, keep an existing midnight event on the following day instead of adding _offEvent.
            if (isOffMidnight)
            {
                // A midnight OFF is stored on the day that AddDay returns for the ON day. For
                // example, Friday 22:00–00:00 puts the OFF on the next day's list.
                _offEvent.DayOfWeek = (DayOfWeek)ScheduleFormatConverters.AddDay(_onEvent.DayOfWeek);

                int secondPrevEventAtMidnight = _schedule.EventsByDay[(int)_offEvent.DayOfWeek].FindIndex(x => x.EventTime == _midnight);
                // If that day already has a midnight entry, it is left unchanged and _offEvent is
                // not added, so the day never holds two midnight entries.
                if (secondPrevEventAtMidnight > -1)
                {
                    isOffExisting = true;
                }
            }
            else
            {
                _offEvent.DayOfWeek = _onEvent.DayOfWeek;
            }
                 
            if (!isOnExisting) // Add _onEvent to ScheduleViewModel object
            {
                // An ON that replaced the existing midnight entry above is not added a second
                // time.
                _schedule.EventsByDay[(int)_onEvent.DayOfWeek].Add(_onEvent);
            }

            if (!isOffExisting) // Add _offEvent to ScheduleViewModel object
            {
                _schedule.EventsByDay[(int)_offEvent.DayOfWeek].Add(_offEvent);
            }
        }

        void InitOnAndOffEvents()
        {
            SetDayLabels();

            OnTimePicker.SetSelectedItem(_onEvent.EventTime);
            OffTimePicker.SetSelectedItem(_offEvent.EventTime);

            if (_onEvent?.EventTime != null)
            {
                OnEventEntry.Text = ScheduleFormatConverters.GetTimeStr(_onEvent.EventTime);
            }

            if (_offEvent?.EventTime != null)
            {
                OffEventEntry.Text = ScheduleFormatConverters.GetTimeStr(_offEvent.EventTime);
            }
        }

        void SetDayLabels()
        {
            OnDayLabel.Text = _onEvent.DayOfWeek + " at";

            // This changes _offEvent.DayOfWeek as well as the label text, using the same rule as
            // SaveNewTimeRange. Picking OFF 00:00 moves the OFF to the next day.
            if (_offEvent.EventTime == _midnight)
            {
                _offEvent.DayOfWeek = (DayOfWeek)ScheduleFormatConverters.AddDay(_onEvent.DayOfWeek);
            }
            else
            {
                _offEvent.DayOfWeek = _onEvent.DayOfWeek;
            }
            OffDayLabel.Text = _offEvent.DayOfWeek + " at";
        }

        void SetPrevAndNextEvents()
        {
            if (_onEvent != null) // Get the event that occurs before the on event (which may be equal to turning OFF at midnight)
            {
                ScheduleEventViewModel prevEvent = _schedule.GetPreviousEvent(ScheduleFormatConverters.EventToDateTime(_onEvent));
                bool isOn = _schedule.GetMidnightIsOn((int)_onEvent.DayOfWeek);
                // The previous-event label shows the midnight state at the start of the ON day, as
                // reported by GetMidnightIsOn.
                prevEvent = new ScheduleEventViewModel(_onEvent.DayOfWeek, _midnight, isOn);
                PrevEventLabel.Text = _schedule.GetPreviousEventStr(prevEvent);
            }

            if (_offEvent != null) // Get the event that occurs after the off event
            {
                ScheduleEventViewModel nextEvent = _schedule.GetNextEvent(ScheduleFormatConverters.EventToDateTime(_offEvent));
                int day = ScheduleFormatConverters.AddDay(_onEvent.DayOfWeek);
                bool isOn = _schedule.GetMidnightIsOn(day);
                // The next-event label shows the midnight state at the start of the following day.
                nextEvent = new ScheduleEventViewModel((DayOfWeek)day, _midnight, isOn);
                NextEventLabel.Text = _schedule.GetNextEventStr(false, nextEvent);
            }
        }

        void ResetFocusBorderColors()
        {
            // CoolGray is the unfocused border colour, and BrownishGray marks the frame being
            // edited.
            var defaultColor = (Color)Application.Current.Resources["CoolGray"];
            OnFrame.BorderColor = defaultColor;
            OffFrame.BorderColor = defaultColor;
        }
    }
}
