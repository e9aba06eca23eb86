/*
 * Builds the display state of one device card from an API device, its SmartAC data and an optional
 * schedule: name, on/off state, temperatures, modlet name, and a subtitle with icons. The
 * constructor sets everything once, and of the properties here only IsOn, SetTempStr and
 * SetTempCover raise PropertyChanged, so other values do not refresh bound views later. While the
 * constructor runs, _isInitialLoad keeps IsOn from calling into DevicesPage; afterwards each IsOn
 * change is saved through devicesPage.SaveState. The subtitle is chosen by a fixed priority of
 * connection states and may then be replaced while a demand response event is running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RalteLor.Mobile.Views.Home.Tabs.Devices;
using Xamarin.Forms;

namespace RalteLor.Mobile.Models.MobileViewModels
{
    public partial class DeviceViewModel : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Receives SaveState calls when IsOn changes after construction; when it is null, nothing
        /// is saved.
        /// </summary>
        public DevicesPage devicesPage;
        private const string _degreeSymbol = "°";
        /// <summary>
        /// True only while the constructor runs, blocking SaveState for the initial IsOn value.
        /// </summary>
        private bool _isInitialLoad;

        #endregion

        #region Properties

        public RalteLor.API.Models.MyModlet.ViewModels.DeviceViewModel deviceVM;
        public RalteLor.API.Models.MyModlet.ViewModels.SmartACViewModel smartACVM;
        public ScheduleViewModel scheduleVM;
        public string Name { get; set; }
        public string ModletName { get; set; }
        public bool ShowModletName { get; set; }
        public string SubtitleIcon1 { get; set; }
        public string SubtitleIcon2 { get; set; }
        public int WidthSubtitleIcon1 { get; set; }
        public int WidthSubtitleIcon2 { get; set; }
        public Thickness MarginSubtitleIcon2 { get; set; }
        public string Subtitle { get; set; }
        public bool ShowSubtitle { get; set; }
        public bool ShowOnOffSwitch { get; set; }
        public string CurrentTempStr { get; set; }
        public bool ShowThermostatSection { get; set; }
        /// <summary>
        /// Set in the constructor: true when there is no thermostat or its temperature was last
        /// updated more than 22 minutes ago.
        /// </summary>
        public bool ThermostatIsOffline;
        public float LastPowerReading;
        /// <summary>
        /// Looks only at the first listed demand response event, against local time: before it
        /// starts the result is that event's IsOptedIn, while it runs it is IsCurrentlyExecutingDR,
        /// and after it ends, or with no scheduled events, false.
        /// </summary>
        public bool OptedInDR
        {
            get
            {
                if(smartACVM?.DemandResponseStatus != null)
                {
                    if (smartACVM.DemandResponseStatus.HasScheduledDREvent &&
                        smartACVM.DemandResponseStatus.DemandResponseEvents != null &&
                        smartACVM.DemandResponseStatus.DemandResponseEvents.Count > 0)
                    {
                        var eventOneStartDate = smartACVM.DemandResponseStatus.DemandResponseEvents[0].StartDate;
                        var eventOneEndDate = smartACVM.DemandResponseStatus.DemandResponseEvents[0].EndDate;
                        var now = DateTime.Now;
                        if (eventOneStartDate > now)
                            return smartACVM.DemandResponseStatus.DemandResponseEvents[0].IsOptedIn;
                        if (eventOneEndDate > now)
                            return smartACVM.DemandResponseStatus.IsCurrentlyExecutingDR;
                    }
                }

                return false;
            }
        }

        private bool _isOn;
        public bool IsOn
        {
            get
            {
                return _isOn;
            }
            set
            {
                // Only a real change notifies, saves and updates the cover, so assigning the
                // current value does nothing.
                if (_isOn != value)
                {
                    _isOn = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("IsOn"));
                    }
                    // Skipped during construction so that loading a device does not write its
                    // state back.
                    if(!_isInitialLoad && devicesPage != null)
                    {
                        devicesPage.SaveState(deviceVM.DeviceId, _isOn);
                    }

                    // The set-temperature cover is clear when the device is on and white when it
                    // is off.
                    if (_isOn)
                        this.SetTempCover = Color.Transparent;
                    else
                        this.SetTempCover = Color.White;
                }
            }
        }

        private string _setTempStr;
        public string SetTempStr
        {
            get
            {
                return _setTempStr;
            }
            set
            {
                // The equality check keeps identical assignments from raising PropertyChanged.
                if (_setTempStr != value)
                {
                    _setTempStr = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("SetTempStr"));
                    }
                }
            }
        }

        public Color SetTempCover
        {
            get
            {
                return _setTempCover;
            }
            set
            {
                if (_setTempCover != value)
                {
                    _setTempCover = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("SetTempCover"));
                    }
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor

        public DeviceViewModel(DevicesPage dp,
            API.Models.MyModlet.ViewModels.DeviceViewModel device,
            API.Models.MyModlet.ViewModels.SmartACViewModel smartAC,
            API.Models.MyModlet.ViewModels.ScheduleViewModel schedule,
            float lastPowerReading,
            bool isLanlaDexUser = false)
        {
            // Must be set before IsOn is assigned below and is cleared only at the very end.
            _isInitialLoad = true;
            devicesPage = dp;
            deviceVM = device;
            smartACVM = smartAC;
            if (schedule != null)
            {
                scheduleVM = new ScheduleViewModel(schedule, null);
            }
            else
            {
                scheduleVM = null;
            }
            LastPowerReading = lastPowerReading;

            this.Name = device.DeviceName;
            // A null IsOn counts as off.
            this.IsOn = device.IsOn.GetValueOrDefault();

            // Repeated here because when the device is off, _isOn is already false from its
            // default, the setter returns early, and the cover would otherwise never be set.
            if (IsOn)
                this.SetTempCover = Color.Transparent;
            else
                this.SetTempCover = Color.White;

            // The on/off switch is shown only when a modlet exists and its IsOTA is true.
            this.ShowOnOffSwitch = smartAC?.Modlet?.IsOTA ?? false;
            if(smartAC?.Thermostat != null)
            {
                var currTemp = smartAC.Thermostat.CurrentTemperature.ToString();
                // An empty ToString result shows "N/A"; otherwise the degree sign is appended, so
                // 72 becomes "72°".
                this.CurrentTempStr = string.IsNullOrEmpty(currTemp) ? "N/A" : $"{currTemp}{_degreeSymbol}";
                var setTemp = smartAC.Thermostat.TargetTemperature.ToString();
                this.SetTempStr = string.IsNullOrEmpty(setTemp) ? "N/A" : $"{setTemp}{_degreeSymbol}";

                var utcNow = DateTime.Now.ToUniversalTime();
                // Offline when the last temperature update is more than 22 minutes old, compared
                // in UTC: at 10:30 the cutoff is 10:08, so a reading from 10:05 counts as offline
                // and one from 10:10 does not.
                this.ThermostatIsOffline = (utcNow.Subtract(TimeSpan.FromMinutes(22)) > smartAC.Thermostat.CurrentTemperatureLastUpdated);
            }
            else
            {
                this.CurrentTempStr = "N/A";
                this.SetTempStr = "N/A";
                this.ThermostatIsOffline = true;
            }
            // Each failing branch below turns this back off.
            this.ShowThermostatSection = true;

            // set subtitle defaults
            this.ShowSubtitle = true;
            // Defaults are an orange alert icon 16 wide with the second icon hidden, which the
            // branches below keep or change; the RedOrange key must exist in
            // Application.Current.Resources.
            this.SubtitleColor = (Color)Application.Current.Resources["RedOrange"];
            this.WidthSubtitleIcon1 = 16;
            this.SubtitleIcon1 = "icon_alert_orange";
            this.WidthSubtitleIcon2 = 0;
            this.MarginSubtitleIcon2 = new Thickness(0, 0, 0, 0);

            // update values depending on which status exists
            if (smartAC?.Modlet == null)
            {
                this.ShowModletName = false;
                this.Subtitle = "No modlet connected";
                this.ShowThermostatSection = false;
            }
            else
            {
                this.ModletName = $"Modlet: {smartAC.Modlet.ModletName}";
                this.ShowModletName = true;
                // The first failing check in this chain sets the subtitle and hides the thermostat
                // section; only a connected thermostat with a fresh reading reaches the schedule
                // branch.
                if (!smartAC.Modlet.IsOTA)
                {
                    this.Subtitle = "Modlet is offline";
                    this.ShowThermostatSection = false;
                }
                else if (smartAC.Thermostat == null)
                {
                    this.Subtitle = "No remote connected";
                    this.ShowThermostatSection = false;
                }
                else if (ThermostatIsOffline)
                {
                    this.Subtitle = "Remote is offline";
                    this.ShowThermostatSection = false;
                }
                else
                {
                    // With an activated schedule, the subtitle shows the next event in gray with a
                    // schedule icon, plus a 16-wide pet icon offset by 8 when pet mode is on;
                    // without one, the subtitle and first icon are hidden.
                    if (schedule != null && schedule.IsActivated)
                    {
                        if (schedule.IsActivated)
                        {
                            this.Subtitle = this.scheduleVM.GetNextEventStr(true, DateTime.Now);
                            this.SubtitleColor = (Color)Application.Current.Resources["BrownishGray"];
                            this.SubtitleIcon1 = "icon_schedule";
                            if (schedule.PetMode != null && schedule.PetMode.IsOn)
                            {
                                this.SubtitleIcon2 = "icon_pet";
                                this.WidthSubtitleIcon2 = 16;
                                this.MarginSubtitleIcon2 = new Thickness(8, 0, 0, 0);
                            }
                        }

                    }
                    else
                    {
                        this.ShowSubtitle = false;
                        this.WidthSubtitleIcon1 = 0;
                    }
                }

                // Runs after the status chain, so an event in progress replaces any subtitle set
                // above, an offline message included; it is reached only when a modlet exists.
                if (smartAC?.DemandResponseStatus != null)
                {
                    if (smartAC.DemandResponseStatus.HasScheduledDREvent &&
                        smartAC.DemandResponseStatus.DemandResponseEvents != null &&
                        smartAC.DemandResponseStatus.DemandResponseEvents.Count > 0)
                    {
                        var eventOneStartDate = smartAC.DemandResponseStatus.DemandResponseEvents[0].StartDate;
                        var eventOneEndDate = smartAC.DemandResponseStatus.DemandResponseEvents[0].EndDate;
                        var now = DateTime.Now;
                        // Only the first event counts, and only while local time is strictly
                        // between its start and end.
                        if (eventOneStartDate < now && eventOneEndDate > now)
                        {
                            this.ShowSubtitle = true;
                            this.SubtitleColor = (Color)Application.Current.Resources["RedOrange"];
                            this.WidthSubtitleIcon1 = 16;
                            this.SubtitleIcon1 = "icon_dr";
                            this.WidthSubtitleIcon2 = 0;
                            this.MarginSubtitleIcon2 = new Thickness(0, 0, 0, 0);

                            // At this point OptedInDR reduces to IsCurrentlyExecutingDR, since the
                            // first event has started and not yet ended.
                            if (OptedInDR)
                            {
                                if(isLanlaDexUser)
                                    this.Subtitle = "Cool Points Hours ";
                                else
                                    this.Subtitle = "Event ";
                                // AM/PM is written once when both times share it: 2:00 PM to 5:30
                                // PM gives "Event 2:00 - 5:30 PM!", but 11:00 AM to 1:00 PM gives
                                // "Event 11:00 AM - 1:00 PM!".
                                if (eventOneStartDate.ToString("tt") == eventOneEndDate.ToString("tt"))
                                    this.Subtitle += eventOneStartDate.ToString("h:mm");
                                else
                                    this.Subtitle += eventOneStartDate.ToString("h:mm tt");
                                this.Subtitle += $" - {eventOneEndDate.ToString("h:mm tt")}!";
                            }
                            else
                            {
                                this.Subtitle = "Device is Opted Out";
                            }
                        }
                    }
                }
            }

            // From here on, each IsOn change is saved through devicesPage.
            _isInitialLoad = false;
        }

        #endregion


    }

}
