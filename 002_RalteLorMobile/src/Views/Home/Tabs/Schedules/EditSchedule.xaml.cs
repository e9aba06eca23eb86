/*
 * Lets the user view and edit a weekly schedule of on/off events on a working copy. The schedule
 * is shown two ways: as a stacked column chart covering every day, and as a list of on/off pairs
 * for the selected day. The constructor deep-copies the schedule, builds the day buttons, then
 * runs PopulatePlot and PopulateEventsList. Each edit (a swipe delete or AddNewTimeRange) changes
 * EventsByDay, rebuilds the flat Schedule list from it, and reruns both. _currentDay, set by day
 * taps, picks the day used by the list, the midnight status and new events. Submitting either
 * saves the copy through the schedule service or passes it on to EditScheduleSettings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Syncfusion.ListView.XForms;
using Syncfusion.SfChart.XForms;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers.Schedules;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ScheduleViewModel = RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel;
using SwipeEndedEventArgs = Syncfusion.ListView.XForms.SwipeEndedEventArgs;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditSchedule : ContentPage, INotifyPropertyChanged
    {
        /// <summary>
        /// Used both as the start of every day and as the time of events that sit exactly on a day
        /// boundary.
        /// </summary>
        readonly TimeSpan _midnight = new TimeSpan(0, 0, 0);
        /// <summary>
        /// Chart rows, rebuilt by PopulatePlot: each inner list becomes one stacking series with at
        /// most one entry per day, placed by position so that the index equals the day index. Rows
        /// alternate between green and transparent, as decided by RowIsGreen.
        /// </summary>
        readonly List<List<ScheduleChartViewModel>> _horizontalPlotData = new List<List<ScheduleChartViewModel>>();
        IAppService _appService;
        private ScheduleViewModel _schedule;
        /// <summary>
        /// _firstPlotDataIsOn holds the IsOn value of the first segment added to the chart, and it
        /// decides which row parity is green.
        /// </summary>
        bool _isEditMode, _scheduleGlanceIsShown, _firstPlotDataIsOn;
        /// <summary>
        /// Index into EventsByDay for the day shown in the list; it starts at 0 and is cast to
        /// DayOfWeek whenever new events are built.
        /// </summary>
        int _currentDay;
        /// <summary>
        /// Kept so that a day tap can mark one button selected and all the others unselected.
        /// </summary>
        List<DayOfWeekTemplate> _dayButtons;
        /// <summary>
        /// One re-entry guard per button, so a second tap while a dialog or navigation is pending
        /// does nothing; OnAppearing clears all four.
        /// </summary>
        bool _closeButtonActive,
            _glanceButtonActive,
            _addButtonActive,
            _submitButtonActive;

        public MidnightStatusBar MidnightStatus { get; set; }
        public ObservableCollection<ScheduleEventsListItem> SfEventListItems { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The setter raises a change for GlanceArrow rather than for itself, so bindings on the
        /// arrow icon refresh.
        /// </summary>
        bool ScheduleGlanceIsShown
        {
            get => _scheduleGlanceIsShown;
            set
            {
                _scheduleGlanceIsShown = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("GlanceArrow"));
            }
        }
        public string GlanceArrow => !_scheduleGlanceIsShown ? "icon_arrow_down_gray" : "icon_arrow_up_gray";

        public EditSchedule(IAppService apps, ScheduleViewModel schedule, bool isEditMode)
        {
            InitializeComponent();

            //Add items to cancel toolbar and top bar
            ToolbarItems.Add(new ToolbarItem("close", "icon_x_white", Handle_CloseTapped));
            // Edit mode saves in place, while create mode moves on to a settings step;
            // Handle_SubmitTapped follows the same split.
            if (isEditMode)
            {
                Title = "Edit " + schedule.Name;
                SubmitButton.Text = "SAVE";
            }
            else
            {
                Title = "Create A Schedule";
                SubmitButton.Text = "NEXT";
            }

            // ViewCells (Events) for Scheduled Events
            SfEventListItems = new ObservableCollection<ScheduleEventsListItem>();
            SfDayEventsList.ItemsSource = SfEventListItems;

            _appService = apps;
            _isEditMode = isEditMode;
            // Deep copy
            string stringed = Newtonsoft.Json.JsonConvert.SerializeObject(schedule);
            _schedule = Newtonsoft.Json.JsonConvert.DeserializeObject<ScheduleViewModel>(stringed);
            _schedule.EventsByDay = null;

            // Order matters: PopulatePlot sorts each day's events by time in place, and
            // PopulateEventsList relies on that order to pair them.
            AddDayButtons();
            PopulatePlot();
            PopulateEventsList();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Pages pushed from here leave their guard set; clearing the guards on return makes
            // the buttons usable again.
            _closeButtonActive = false;
            _glanceButtonActive = false;
            _addButtonActive = false;
            _submitButtonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            Handle_CloseTapped();
            // Returning true stops the default back navigation; Handle_CloseTapped pops the page
            // itself, and only after confirmation.
            return true;
        }

        public async void Handle_CloseTapped()
        {
            if (!_closeButtonActive)
            {
                _closeButtonActive = true;

                if (await DisplayAlert("Are you sure?",
                    "Your changes will be lost when you navigate away from this page.",
                    "Confirm", "Cancel"))
                {
                    // A page shown modally is popped from the modal stack, otherwise from the
                    // navigation stack.
                    if (Navigation.ModalStack.Count > 0)
                    {
                        await Navigation.PopModalAsync();
                    }
                    else
                    {
                        await Navigation.PopAsync();
                    }
                }
                else
                {
                    // Cancelling re-arms the button; on confirm the guard stays set while the page
                    // leaves.
                    _closeButtonActive = false;
                }
            }
        }

        public async void Handle_GlanceTapped(object sender, EventArgs e)
        {
            if (!_glanceButtonActive)
            {
                _glanceButtonActive = true;

                // Expand/ Collapse of Schedule Glance
                string animExpandToClose = "ExpandScheduleGlance",
                    animCloseToExpand = "CollapseScheduleGlance";
                uint length = 500;
                int maxHeight = 344;

                // Each direction first aborts the opposite animation so that two animations do not
                // fight over row 1's height, which runs between 0 and 344 over 500 ms in 16 ms
                // steps.
                if (ScheduleGlanceIsShown)
                {
                    // Collapse if open
                    if (AnimationExtensions.AnimationIsRunning(this, animCloseToExpand))
                        AnimationExtensions.AbortAnimation(this, animCloseToExpand);

                    new Animation((v) =>
                    {
                        GridLayout.RowDefinitions[1].Height = v;
                    }, maxHeight, 0).Commit(this, animExpandToClose, length: length, rate: 16);

                    ScheduleGlanceIsShown = false;
                }
                else
                {
                    // Expand if closed
                    if (AnimationExtensions.AnimationIsRunning(this, animExpandToClose))
                        AnimationExtensions.AbortAnimation(this, animExpandToClose);

                    new Animation((v) =>
                    {
                        GridLayout.RowDefinitions[1].Height = v;
                    }, 0, maxHeight).Commit(this, animCloseToExpand, length: length, rate: 16);

                    ScheduleGlanceIsShown = true;
                }

                // Commit does not wait for the animation to finish, so the guard clears at once
                // and a quick second tap reverses it partway through.
                _glanceButtonActive = false;
            }
        }

        public async void Handle_DayTapped(object sender, EventArgs e)
        {
            DayOfWeekTemplate template = (DayOfWeekTemplate)sender;
            string dayOfWeek = template?.Day;
            if (dayOfWeek != null)
            {
                // Matches the button's label to the chart's day names, ignoring case and
                // surrounding spaces; an index outside 0 to 6 leaves the current day unchanged.
                int index = ScheduleChartViewModel.DaysOfWeek.FindIndex(x => x.ToUpper().Trim() == dayOfWeek.ToUpper().Trim());
                if (index >= 0 && index < 7)
                {
                    _currentDay = index;
                    // Render day's schedule events
                    PopulateEventsList();
                    SetMidnightStatus();
                }
                // Selection here uses an exact string match, unlike the index lookup above.
                foreach (DayOfWeekTemplate t in _dayButtons)
                {
                    if (t.Day == dayOfWeek)
                    {
                        t.SetSelected();
                    }
                    else
                    {
                        t.SetUnselected();
                    }
                }
            }
        }

        private async void ListView_SwipeEnded(object sender, SwipeEndedEventArgs e)
        {
            // Only a swipe offset of at least 360 leads to a delete prompt; shorter swipes are not
            // acted on.
            if (e.SwipeOffset >= 360)
            {
                if (await DisplayAlert("Confirm", "Are you sure you would like to delete this scheduled event?",
                    "Delete", "Cancel"))
                {
                    // Each row is an on/off pair, and either side may be null when the span
                    // crosses midnight. Each side is looked up in today's events by time and, if
                    // absent, removed from the neighbouring day instead.
                    ScheduleEventsListItem scheduleEvent = (ScheduleEventsListItem)e.ItemData;
                    int onIndex = -1;
                    bool modifyNextDay = false;
                    if(scheduleEvent.OnEvent != null)
                    {
                        onIndex = _schedule.EventsByDay[_currentDay].FindIndex(x => x.EventTime == scheduleEvent.OnEvent.EventTime);
                    }
                    if(onIndex > -1)
                    {
                        // Case: yesterday ends with an on event and today's span starts at 00:00.
                        // Removing the 00:00 on event alone would let yesterday's on run through
                        // today, so an off event at 00:00 is added to end it at midnight.
                        if (_schedule.EventsByDay[_currentDay][onIndex].EventTime == _midnight)
                        {
                            int previousDay = ScheduleFormatConverters.SubtractDay((DayOfWeek)_currentDay);
                            if(_schedule.EventsByDay[previousDay].Count > 0 &&
                                _schedule.EventsByDay[previousDay][_schedule.EventsByDay[previousDay].Count - 1].IsOn)
                            {
                                modifyNextDay = true;
                            }
                        }
                        _schedule.EventsByDay[_currentDay].RemoveAt(onIndex);
                        if (modifyNextDay)
                        {
                            _schedule.EventsByDay[_currentDay].Add(
                                new ScheduleEventViewModel((DayOfWeek)_currentDay, _midnight, false));
                        }
                    }
                    else
                    {
                        // The span began on the previous day (index 0 wraps to 6), so its on event
                        // is yesterday's last event, removed only if it is on.
                        int yesterday = _currentDay - 1;
                        if(yesterday < 0)
                        {
                            yesterday = 6;
                        }
                        if(_schedule.EventsByDay[yesterday].Count > 0 && _schedule.EventsByDay[yesterday][_schedule.EventsByDay[yesterday].Count - 1].IsOn)
                        {
                            _schedule.EventsByDay[yesterday].RemoveAt(_schedule.EventsByDay[yesterday].Count - 1);
                        }
                    }
                    int offIndex = -1;
                    if(scheduleEvent.OffEvent != null)
                    {
                        offIndex = _schedule.EventsByDay[_currentDay].FindIndex(x => x.EventTime == scheduleEvent.OffEvent.EventTime);
                    }
                    if(offIndex > -1)
                    {
                        _schedule.EventsByDay[_currentDay].RemoveAt(offIndex);
                    }
                    else
                    {
                        // The off event is not in today's list, so the span ends on the next day
                        // (6 wraps to 0), whose first event is removed if it is off.
                        int tomorrow = _currentDay + 1;
                        if(tomorrow > 6)
                        {
                            tomorrow = 0;
                        }
                        if (_schedule.EventsByDay[tomorrow].Count > 0 && !_schedule.EventsByDay[tomorrow][0].IsOn)
                        {
                            _schedule.EventsByDay[tomorrow].RemoveAt(0);
                        }
                    }
                    // The flat Schedule list is rebuilt day by day from EventsByDay so the two
                    // agree before redrawing.
                    _schedule.Schedule.Clear();
                    foreach (List<ScheduleEventViewModel> day in _schedule.EventsByDay)
                    {
                        _schedule.Schedule.AddRange(day);
                    }
                    PopulatePlot();
                    PopulateEventsList();
                }
                // Runs whether the delete was confirmed or cancelled, so the row slides back
                // either way.
                SfDayEventsList.ResetSwipe(false);
            }
        }

        public async void Handle_AddTapped(object sender, EventArgs e)
        {
            if (!_addButtonActive)
            {
                _addButtonActive = true;
                // At most three pairs per day. A new span defaults to 12:00 on and 12:15 off on
                // the current day; the guard stays set after the push until OnAppearing clears it.
                if (SfEventListItems.Count < 3)
                {
                    await Navigation.PushAsync(
                        new EditScheduleEvent(false, _schedule, new ScheduleEventViewModel((DayOfWeek)_currentDay, new TimeSpan(12, 00, 00), true),
                        new ScheduleEventViewModel((DayOfWeek)_currentDay, new TimeSpan(12, 15, 00), false)));
                }
                else
                {
                    await DisplayAlert("You already have the maximum number of time spans.", "Consider editing or removing your existing time spans, instead.", "OK");
                    _addButtonActive = false;
                }
            }
        }

        private async void ListView_OnSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Shares the add guard, so a list tap and the add button cannot both push an editor.
            if (!_addButtonActive)
            {
                _addButtonActive = true;
                ScheduleEventsListItem eventPair = (ScheduleEventsListItem)SfDayEventsList.SelectedItem;

                ScheduleEventViewModel currentOn = eventPair.OnEvent;
                // A row with no on event but with ShowOnEvent set stands for a span begun
                // yesterday; its on event is yesterday's last event, if that day has any events.
                if (currentOn == null && eventPair.ShowOnEvent)
                {
                    int yesterday = _currentDay - 1;
                    if (yesterday < 0)
                    {
                        yesterday = 6;
                    }
                    if (_schedule.EventsByDay[yesterday].Count > 0)
                    {
                        currentOn = _schedule.EventsByDay[yesterday][_schedule.EventsByDay[yesterday].Count - 1];
                    }
                }
                // A missing off event defaults to an off at midnight on the next day.
                ScheduleEventViewModel currentOff = eventPair.OffEvent ??
                    new ScheduleEventViewModel((DayOfWeek)ScheduleFormatConverters.AddDay((DayOfWeek)_currentDay), _midnight, false);
                // When no on event is found, one is made 15 minutes before the off time, with
                // seconds dropped. For example, off at 08:30 gives on at 08:15 on the current day,
                // and off at 00:00 gives on at 23:45 on the day before the current day.
                if (currentOn == null)
                {
                    TimeSpan newTime = new TimeSpan(currentOff.EventTime.Hours, currentOff.EventTime.Minutes, 0);
                    int adjustedDay = _currentDay;
                    if(newTime == _midnight)
                    {
                        newTime = newTime.Add(new TimeSpan(23, 45, 0));
                        adjustedDay = ScheduleFormatConverters.SubtractDay((DayOfWeek)_currentDay);
                    }
                    else
                    {
                        newTime = newTime.Add(new TimeSpan(0, -15, 0));
                    }
                    currentOn = new ScheduleEventViewModel((DayOfWeek)adjustedDay, newTime, true);
                }
                await Navigation.PushAsync(
                    new EditScheduleEvent(true, _schedule, currentOn, currentOff));
            }
            // Cleared every time, so the same row can be selected again.
            SfDayEventsList.SelectedItem = null;
        }

        public async void Handle_SubmitTapped(object sender, EventArgs e)
        {
            if (!_submitButtonActive)
            {
                _submitButtonActive = true;
                // Edit mode saves first; create mode defers saving to the settings page.
                if (_isEditMode)
                {
                    if (await SaveChanges())
                    {
                        await DisplayAlert("Saved!", "", "OK");

                        // Go back to schedule tab
                        HomeLayout newLayout = new HomeLayout(_appService, null);
                        // Replacing MainPage discards this navigation stack, and the new home then
                        // switches to its tab at index 3.
                        Application.Current.MainPage = newLayout;
                        HomeTabsPage newHome = (HomeTabsPage)((NavigationPage)newLayout.Detail).RootPage;
                        newHome.CurrentPage = newHome.Children[3];
                    }
                    else
                    {
                        await DisplayAlert("Error", "Changes not saved!", "OK");
                        // Only a failed save re-arms the button, which allows a retry.
                        _submitButtonActive = false;
                    }
                }
                else
                {
                    // The working copy is passed on unsaved, and OnAppearing clears the guard if
                    // the user comes back.
                    await Navigation.PushAsync(
                        new EditScheduleSettings(_appService, _schedule, _isEditMode));
                }
            }
        }

        /// <summary>
        /// Replaces every day's events with the given lists, rebuilds the flat Schedule in day
        /// order, and redraws the chart and the list. It is public, so it can be called from
        /// outside this page.
        /// </summary>
        public void AddNewTimeRange(List<List<ScheduleEventViewModel>> newEventsByDay)
        {
            _schedule.EventsByDay = newEventsByDay;
            _schedule.Schedule.Clear();
            foreach(List<ScheduleEventViewModel> day in _schedule.EventsByDay)
            {
                _schedule.Schedule.AddRange(day);
            }
            PopulatePlot();
            PopulateEventsList();
        }

        public async Task<bool> SaveChanges()
        {
            // The spinner covers the service call and is hidden again whether or not the call
            // threw.
            LoadingSpinner.IsVisible = true;
            APIError response = null;

            try
            {
                response = await _appService.ScheduleService.UpdateSchedule(_schedule);
            }
            catch (Exception e)
            {
                // Any exception is logged and leaves response null, which counts as a failure.
                Console.WriteLine("Error -- TemperatureDial -- " + e.Message);
            }
            LoadingSpinner.IsVisible = false;

            // True only for a non-null response that is not an error.
            return response != null && !response.IsError;
        }

        /// <summary>
        /// Turns each day's events into consecutive segments that cover 00:00 to 24:00, then draws
        /// one stacking series per row.
        /// </summary>
        void PopulatePlot()
        {
            Plot.Series.Clear();
            _horizontalPlotData.Clear();
            for (int i = 0; i < _schedule.EventsByDay.Count; i++)
            {
                // Sorting in place also orders the working copy itself; PopulateEventsList and the
                // swipe deletion depend on this for their first and last events.
                _schedule.EventsByDay[i].Sort((a, b) => TimeSpan.Compare(a.EventTime, b.EventTime));
                if (_schedule.EventsByDay[i].Count > 0)
                {
                    for (int j = 0; j < _schedule.EventsByDay[i].Count; j++)
                    {
                        // Example: on at 08:00 and off at 17:00 give off from 00:00 to 08:00, on
                        // from 08:00 to 17:00, and off from 17:00 to 24:00. A first event at
                        // exactly 00:00 adds no leading segment.
                        if (j == 0 && _schedule.EventsByDay[i][j].EventTime > _midnight)
                        {
                            AddEventToPlot(i, _midnight, _schedule.EventsByDay[i][j].EventTime, false);
                        }
                        if (j < _schedule.EventsByDay[i].Count - 1)
                        {
                            AddEventToPlot(i, _schedule.EventsByDay[i][j].EventTime,
                                _schedule.EventsByDay[i][j + 1].EventTime, _schedule.EventsByDay[i][j].IsOn);
                        }
                        else
                        {
                            AddEventToPlot(i, _schedule.EventsByDay[i][j].EventTime,
                                new TimeSpan(24, 0, 0), _schedule.EventsByDay[i][j].IsOn);
                        }
                    }
                }
                else
                {
                    // An empty day is a single off segment from 00:00 to 24:00.
                    AddEventToPlot(i, _midnight, new TimeSpan(24, 0, 0), false);
                }
            }

            // Series stack in the order they are added, so a day's column builds up from row 0 in
            // time order; transparent rows show off time as gaps between green blocks.
            for (int i = 0; i < _horizontalPlotData.Count; i++)
            {
                StackingColumnSeries model = new StackingColumnSeries
                {
                    ItemsSource = _horizontalPlotData[i],
                    XBindingPath = "Day",
                    YBindingPath = "Length",
                    Color = RowIsGreen(i) ? ((Color)Application.Current.Resources["Apple"]) : Color.Transparent
                };

                Plot.Series.Add(model);
            }
        }

        /// <summary>
        /// Puts the segment in the lowest row that has the matching colour and no entry yet for
        /// this day. Since a day's segments arrive in time order, they stack in time order. Trace
        /// for the 08:00/17:00 day: off goes to row 0 (non-green, as the first segment), on goes to
        /// a new green row 1, and off goes to a new row 2.
        /// </summary>
        void AddEventToPlot(int day, TimeSpan start, TimeSpan end, bool isOn)
        {
            // The first segment fixes the colour parity by giving row 0 its colour.
            if (_horizontalPlotData.Count == 0)
            {
                _firstPlotDataIsOn = isOn;
                _horizontalPlotData.Add(new List<ScheduleChartViewModel>());
            }
            bool synced = false;
            for (int j = 0; j < _horizontalPlotData.Count; j++)
            {
                if (_horizontalPlotData[j].Find(x => x.Day == ScheduleChartViewModel.DaysOfWeek[day]) == null)
                {
                    if (isOn && RowIsGreen(j))
                    {
                        FillInPreviousDays(day, j);
                        _horizontalPlotData[j].Add(new ScheduleChartViewModel(day, start, end));
                        synced = true;
                        break;
                    }
                    else if (!isOn && !RowIsGreen(j))
                    {
                        FillInPreviousDays(day, j);
                        _horizontalPlotData[j].Add(new ScheduleChartViewModel(day, start, end));
                        synced = true;
                        break;
                    }
                }
            }
            // No free row of the right colour exists, so a new row is appended; if its colour is
            // wrong, one more is appended so the last row matches.
            if (!synced)
            {
                _horizontalPlotData.Add(new List<ScheduleChartViewModel>());
                FillInPreviousDays(day, _horizontalPlotData.Count - 1);
                if (isOn && !RowIsGreen(_horizontalPlotData.Count - 1))
                {
                    _horizontalPlotData.Add(new List<ScheduleChartViewModel>());
                    FillInPreviousDays(day, _horizontalPlotData.Count - 1);
                }
                else if (!isOn && RowIsGreen(_horizontalPlotData.Count - 1))
                {
                    _horizontalPlotData.Add(new List<ScheduleChartViewModel>());
                    FillInPreviousDays(day, _horizontalPlotData.Count - 1);
                }
                _horizontalPlotData[_horizontalPlotData.Count - 1].Add(new ScheduleChartViewModel(day, start, end));
            }
        }

        /// <summary>
        /// Example: if the first segment is off, rows 1, 3 and 5 are green and the even rows are
        /// transparent.
        /// </summary>
        bool RowIsGreen(int rowI)
        {
            return _firstPlotDataIsOn ? rowI % 2 == 0 : rowI % 2 != 0;
        }

        /// <summary>
        /// Pads rows with entries whose start and end are both midnight, so that entries sit at
        /// their day's position.
        /// </summary>
        void FillInPreviousDays(int currentDay, int plotDataI)
        {
            // Rows below the target are padded through currentDay inclusive, which marks them as
            // used for that day so later segments cannot go beneath this one.
            for (int j = 0; j < plotDataI; j++)
            {
                for (int day = _horizontalPlotData[j].Count; day <= currentDay; day++)
                {
                    _horizontalPlotData[j].Add(new ScheduleChartViewModel(day, _midnight, _midnight));
                }
            }
            // The target row is padded only up to currentDay, so the new entry lands at index
            // currentDay.
            for (int day = _horizontalPlotData[plotDataI].Count; day < currentDay; day++)
            {
                _horizontalPlotData[plotDataI].Add(new ScheduleChartViewModel(day, _midnight, _midnight));
            }
        }

        /// <summary>
        /// Makes one button per chart day name, placed in grid row 2 at column i.
        /// </summary>
        void AddDayButtons()
        {
            _dayButtons = new List<DayOfWeekTemplate>();
            for (int i = 0; i < ScheduleChartViewModel.DaysOfWeek.Count; i++)
            {
                DayOfWeekTemplate dayButton = new DayOfWeekTemplate(this, ScheduleChartViewModel.DaysOfWeek[i]);
                _dayButtons.Add(dayButton);

                GridLayout.Children.Add(dayButton, i, 2);
            }
        }

        /// <summary>
        /// Pairs the current day's sorted events as on/off rows. For example, off at 06:00 and on
        /// at 20:00 give the rows (none, 06:00) and (20:00, none): the first span started the day
        /// before and the last one runs into the next day.
        /// </summary>
        private void PopulateEventsList()
        {
            SfEventListItems.Clear();
            int i = 0;
            //Check whether day is not empty and whether the first event starts in the middle of the day
            if (_schedule.EventsByDay[_currentDay].Count > 0 && !_schedule.EventsByDay[_currentDay][0].IsOn)
            {
                // The third argument follows GetMidnightIsOn for the day when the day opens with
                // an off event.
                if(_schedule.GetMidnightIsOn(_currentDay))
                {
                    SfEventListItems.Add(new ScheduleEventsListItem(null, _schedule.EventsByDay[_currentDay][0], true));
                }
                else
                {
                    SfEventListItems.Add(new ScheduleEventsListItem(null, _schedule.EventsByDay[_currentDay][0], false));
                }
                i++;
            }
            // Each pass consumes two events (the i += 1 below plus the loop's i++), pairing an on
            // event with the event after it; a last unpaired event gets a null off.
            for(; i < _schedule.EventsByDay[_currentDay].Count; i++)
            {
                if (_schedule.EventsByDay[_currentDay].Count > (i + 1))
                {
                    SfEventListItems.Add(new ScheduleEventsListItem(_schedule.EventsByDay[_currentDay][i],
                        _schedule.EventsByDay[_currentDay][i + 1], true));
                }
                else if (_schedule.EventsByDay[_currentDay].Count > i)
                {
                    SfEventListItems.Add(new ScheduleEventsListItem(_schedule.EventsByDay[_currentDay][i], null, true));
                }
                i += 1;
            }
            // Animates the container from its current height to 104 per row, aborting any resize
            // still running.
            double currentHeight = EventsListContainer.Height;

            // Resizes container for running Schedule Events
            var anim = new Animation((v) => {
                EventsListContainer.HeightRequest = (double)v;
            }, currentHeight, SfEventListItems.Count * 104);
            string animName = "ResizeEventsList";
            if (AnimationExtensions.AnimationIsRunning(this, animName))
                AnimationExtensions.AbortAnimation(this, animName);
            anim.Commit(this, animName, length: 500, rate: 16, easing: Easing.CubicInOut);

            // A new status object is bound on each refresh and then set from the current day.
            MidnightStatus = new MidnightStatusBar();
            MidnightLabel.BindingContext = MidnightStatus;
            SetMidnightStatus();
        }

        private void SetMidnightStatus()
        {
            // GetMidnightIsOn for the current day decides the bar's state.
            bool status = _schedule.GetMidnightIsOn(_currentDay);
            MidnightStatus.SetStatusBar(status);
        }
    }
}
