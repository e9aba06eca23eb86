/*
 * Shows device energy usage as a week chart (this week against last week, by weekday) or a 30-day
 * chart (by date), with each device's average power and energy listed beneath. OnTabAppearing must
 * run first: it creates every collection, fixes the reference time, fetches the usage summary and
 * indexes readings by device id. Both populate methods rebuild the chart series, the device stats
 * list and the two total labels from _deviceReadingsDict, charting only devices whose ids are in
 * _devicesToInclude. ToggleDevice adds a device to that set or removes it, then redraws whichever
 * period _isWeekTimePeriod says is showing. When nothing can be charted, SetNoDataMessage picks
 * the explanation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.SfChart.XForms;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using RalteLor.Mobile.Models;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Usage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsagePage : HomeTabsInterface
    {
        #region Private fields
        /// <summary>
        /// Latest fetched summary; the populate methods look up device names in it by id, so it
        /// must come from the same load that filled the maps.
        /// </summary>
        private EnergyUsageAndSummaryForMobile _energyUsageSummary;
        /// <summary>
        /// Device id to that device's full list of readings; both periods filter this list by time
        /// window.
        /// </summary>
        private Dictionary<int, List<DeviceReading>> _deviceReadingsDict;
        /// <summary>
        /// Reverse lookup from the displayed device name to its id, used by ToggleDevice to map a
        /// tapped row back to a key in _devicesToInclude.
        /// </summary>
        private Dictionary<string, int> _deviceNameDeviceIdPair;
        private ObservableCollection<DeviceEnergyUsageViewModel> _deviceEnergyStats;
        /// <summary>
        /// Records the period on screen, so ToggleDevice redraws the same one.
        /// </summary>
        private bool _isWeekTimePeriod = true;
        /// <summary>
        /// One style instance shared by the week and month primary axes, so a property set on it
        /// through one axis stays set for the other.
        /// </summary>
        private readonly ChartAxisLabelStyle _chartAxisValuesStyle;
        private readonly ChartLegend _chartLegendSettings;

        /// <summary>
        /// Ids of devices whose readings go into the chart; all devices are added on load, and
        /// ToggleDevice removes or re-adds them. Totals and the stats list ignore it.
        /// </summary>
        private Dictionary<int, string> _devicesToInclude;
        private List<EnergyUsageChartViewModel> _thisWeekUsage;
        private List<EnergyUsageChartViewModel> _lastWeekUsage;
        private List<EnergyUsageChartViewModel> _thisMonthUsage;
        private bool _deviceClickActive;
        private static List<EnergyUsageChartViewModel> _daysOfWeekList;
        private double _totalAvgPowerKW;
        private double _totalAvgEnergyKWH;
        /// <summary>
        /// Reference time in Unix seconds, taken once per tab appearance, so every window and every
        /// redraw after a toggle measures from the same instant.
        /// </summary>
        private int _unixTimeNow;
        #endregion

        public UsagePage()
        {
            // Both styles are built before InitializeComponent and reused each time the chart is
            // rebuilt.
            _chartAxisValuesStyle = new ChartAxisLabelStyle
            {
                TextColor = (Color)Application.Current.Resources["DarkGray"],
                FontSize = 11
            };
            _chartLegendSettings = new ChartLegend
            {
                IconHeight = 16,
                IconWidth = 16,
                LabelStyle = new ChartLegendLabelStyle
                {
                    TextColor = (Color)Application.Current.Resources["BrownishGray"],
                    FontSize = 15,
                    Margin = 16
                }
            };
            InitializeComponent();
            // Hands the header control a reference to this page.
            WeekMonthSelectorHeader.Page = this;
        }

        public override async void OnTabAppearing()
        {
            base.OnTabAppearing();
            // Every collection is recreated here; the populate methods clear these lists rather
            // than create them, so they must not run before this method.
            _thisWeekUsage = new List<EnergyUsageChartViewModel>();
            _lastWeekUsage = new List<EnergyUsageChartViewModel>();
            _thisMonthUsage = new List<EnergyUsageChartViewModel>();
            _daysOfWeekList = new List<EnergyUsageChartViewModel>();
            _deviceReadingsDict = new Dictionary<int, List<DeviceReading>>();
            _devicesToInclude = new Dictionary<int, string>();
            _deviceNameDeviceIdPair = new Dictionary<string, int>();
            _deviceEnergyStats = new ObservableCollection<DeviceEnergyUsageViewModel>();

            // Whole seconds since 1970-01-01 UTC, matching the EpochSecondsUTC scale of the
            // readings.
            _unixTimeNow = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;

            _energyUsageSummary = await AppService.EnergyUsageService.GetEnergyUsageSummary();

            // A failed or empty fetch leaves the maps empty, which later selects the first no-data
            // message.
            if (_energyUsageSummary?.EnergyUsage != null)
            {
                foreach (var device in _energyUsageSummary.EnergyUsage)
                {
                    // Set by key, so a load that finishes after the tab appeared again fills the
                    // maps the newer load made without throwing on the ids it already put there.
                    // Device names must be unique for the name-to-id lookup in ToggleDevice.
                    _deviceReadingsDict[device.DeviceId] = device.Plot;
                    _devicesToInclude[device.DeviceId] = device.DeviceName;
                    _deviceNameDeviceIdPair[device.DeviceName] = device.DeviceId;
                }
            }

            // Reserves 100 units per device row, for example 3 devices give a height of 300.
            DeviceEnergyList.HeightRequest = _devicesToInclude.Count() * 100;
            // The week view is the default after every load; this call has no await inside, so it
            // finishes before the connectivity check below.
            PopulateWeeklyUsage();

            // Only shows or hides the offline banner; the data above has already been drawn from
            // whatever the fetch returned.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                checkInternetGrid.IsVisible = true;
            }
            else
            {
                checkInternetGrid.IsVisible = false;
            }

            LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _deviceClickActive = false;
        }

        public async void PopulateWeeklyUsage()
        {
            // Set first so a toggle during this view redraws the week.
            _isWeekTimePeriod = true;
            _thisWeekUsage.Clear();
            _lastWeekUsage.Clear();
            _deviceEnergyStats.Clear();
            usageGraph.Series.Clear();
            // Totals restart at zero because each call adds every device again.
            _totalAvgEnergyKWH = 0;
            _totalAvgPowerKW = 0;

            if (_deviceReadingsDict != null)
            {
                if (_energyUsageSummary?.EnergyUsage != null && _devicesToInclude != null)
                {
                    foreach (var device in _deviceReadingsDict)
                    {
                        double deviceEnergyConsumption = 0;
                        double deviceAvgEnegery = 0;

                        // Names come from the summary by id; First throws if the id is absent,
                        // which cannot happen while the map and the summary come from the same
                        // load.
                        string deviceName = _energyUsageSummary.EnergyUsage.Where(x => x.DeviceId == device.Key).First().DeviceName;
                        // Checked once per device: excluded devices still add to totals and the
                        // stats list, only their chart points are skipped.
                        bool includeDevice = _devicesToInclude.ContainsKey(device.Key);

                        var allDeviceReadings = device.Value;
                        // The window constants are seconds: 604800 is 7 days, 1209600 is 14 days.
                        // A reading exactly 7 days old falls on today's weekday, so it counts as
                        // last week only and is not added into today's point.
                        var thisWeekReadings = allDeviceReadings.Where(x => x.EpochSecondsUTC > _unixTimeNow - 604800).ToList();
                        var lastWeekReadings = allDeviceReadings.Where(x => x.EpochSecondsUTC > _unixTimeNow - 1209600 && x.EpochSecondsUTC <= _unixTimeNow - 604800).ToList();

                        foreach (var deviceDataPoint in thisWeekReadings)
                        {
                            deviceEnergyConsumption += deviceDataPoint.Power;
                            // Treats each reading as a day's average power in watts, so 500 W adds
                            // 0.5 × 24 = 12 kWh.
                            deviceAvgEnegery += (deviceDataPoint.Power / 1000) * 24;

                            if (includeDevice)
                            {
                                var viewModel = new EnergyUsageChartViewModel(deviceDataPoint);
                                // Readings are merged by weekday, so several devices, or several
                                // readings of one device on the same weekday, add into a single
                                // point.
                                EnergyUsageChartViewModel readingInList = _thisWeekUsage.Where(x => x.DayOfWeek == viewModel.DayOfWeek).FirstOrDefault();
                                if (readingInList == null)
                                {
                                    _thisWeekUsage.Add(viewModel);
                                } 
                                else
                                {
                                    readingInList.Power += viewModel.Power;
                                }
                                
                            }
                        }

                        // Last-week readings, like this week's above, always feed this device's
                        // totals, and feed the chart only when the device is included.
                        foreach (var deviceDataPoint in lastWeekReadings)
                        {
                            deviceEnergyConsumption += deviceDataPoint.Power;
                            deviceAvgEnegery += (deviceDataPoint.Power / 1000) * 24;

                            if (includeDevice)
                            {
                                var viewModel = new EnergyUsageChartViewModel(deviceDataPoint);
                                EnergyUsageChartViewModel readingInList = _lastWeekUsage.Where(x => x.DayOfWeek == viewModel.DayOfWeek).FirstOrDefault();
                                if (readingInList == null)
                                {
                                    _lastWeekUsage.Add(viewModel);
                                }
                                else
                                {
                                    readingInList.Power += viewModel.Power;
                                }
                            }
                        }

                        double deviceAvgPower = 0;
                        // Average power uses the readings of both weeks together: readings of 100
                        // W and 300 W give 400 / 2 = 200 W and 2.4 + 7.2 = 9.6 kWh.
                        int totalReadings = lastWeekReadings.Count() + thisWeekReadings.Count();

                        // Guards the division, so a device with no readings in the two weeks shows
                        // 0.
                        if (totalReadings > 0)
                        {
                            deviceAvgPower = deviceEnergyConsumption / totalReadings;
                        }

                        // The total is the sum of per-device averages, not an average over all
                        // readings.
                        _totalAvgPowerKW += deviceAvgPower;
                        _totalAvgEnergyKWH += deviceAvgEnegery;

                        _deviceEnergyStats.Add(new DeviceEnergyUsageViewModel(deviceName, deviceAvgPower, deviceAvgEnegery));
                    }
                }
            }

            DeviceEnergyList.ItemsSource = _deviceEnergyStats;
            // Rounded to one decimal, so per-device averages of 200 W and 50.26 W show as "250.3
            // W".
            totalAvgPower.Text = Math.Round(_totalAvgPowerKW, 1).ToString() + " W";
            totalAvgEnergy.Text = Math.Round(_totalAvgEnergyKWH, 1).ToString() + " kWh";

            // The chart depends on this week only; if only last week has readings for the included
            // devices, the no-data message is shown instead.
            if (_thisWeekUsage.Count() > 0)
            {
                usageGraph.IsVisible = true;
                NoDataLabel.IsVisible = false;
                powerLabel.IsVisible = true;
                usageGraph.PrimaryAxis = new CategoryAxis
                {
                    PlotOffset = 4,
                    LabelStyle = _chartAxisValuesStyle,
                };

                // Must run before the series are built: it replaces both list references with new
                // seven-day lists, and the series bind to whatever lists the fields hold at that
                // moment.
                NormalizeWeekData();

                AreaSeries series = new AreaSeries
                {
                    ItemsSource = _thisWeekUsage,
                    XBindingPath = "DayOfWeek",
                    YBindingPath = "Power",
                    Color = (Color)Application.Current.Resources["Apple"],
                    Opacity = 0.6,
                    StrokeColor = (Color)Application.Current.Resources["Apple"],
                    StrokeWidth = 2,
                    Label = "This Week",
                    DataMarker = new ChartDataMarker
                    {
                        ShowLabel = false,
                        ShowMarker = true,
                        MarkerColor = (Color)Application.Current.Resources["White"],
                        MarkerBorderColor = (Color)Application.Current.Resources["Apple"],
                        MarkerType = DataMarkerType.Ellipse,
                    }
                };

                AreaSeries series2 = new AreaSeries
                {
                    ItemsSource = _lastWeekUsage,
                    XBindingPath = "DayOfWeek",
                    YBindingPath = "Power",
                    Color = (Color)Application.Current.Resources["Yellow"],
                    Opacity = 0.6,
                    StrokeColor = (Color)Application.Current.Resources["Yellow"],
                    StrokeWidth = 2,
                    Label = "Last Week",
                };

                // The value axis starts at zero and rounds its range outward.
                usageGraph.SecondaryAxis = new NumericalAxis()
                {

                    RangePadding = NumericalPadding.Round,
                    Minimum = 0,
                };

                // Last week's series goes in first, then this week's.
                usageGraph.Series.Add(series2);
                usageGraph.Series.Add(series);
                usageGraph.Legend = _chartLegendSettings;
            }
            else
            {
                SetNoDataMessage();
            }

        }

        /// <summary>
        /// Pads both week lists to seven points, one per weekday, in order from six days ago to
        /// today, so the category axis ends on today's weekday.
        /// </summary>
        public async void NormalizeWeekData()
        {
            List<int> timestamps = new List<int>();
            List<EnergyUsageChartViewModel> thisWeekMock = new List<EnergyUsageChartViewModel>();
            List<EnergyUsageChartViewModel> lastWeekMock = new List<EnergyUsageChartViewModel>();

            for (int i = 6; i >= 0; i--)
            {
                // 86400 is one day in seconds; i from 6 down to 0 gives timestamps oldest first.
                timestamps.Add(_unixTimeNow - (86400 * i)); 
            }

            foreach (var time in timestamps)
            {
                // A NaN power marks a weekday with no readings.
                thisWeekMock.Add(new EnergyUsageChartViewModel(new DeviceReading
                {
                    EpochSecondsUTC = time,
                    Power = float.NaN,
                }));
                lastWeekMock.Add(new EnergyUsageChartViewModel(new DeviceReading
                {
                    EpochSecondsUTC = time,
                    Power = float.NaN,
                }));
            }

            // Each merged day replaces the placeholder with the same weekday and keeps its
            // timestamp; last week's days land in this week's slots by weekday, so both series
            // share the seven categories.
            foreach (var day in _thisWeekUsage)
            {
                var indexToChange = thisWeekMock.FindIndex(x => x.DayOfWeek == day.DayOfWeek);
                thisWeekMock[indexToChange] = day;
            }

            _thisWeekUsage = thisWeekMock;

            foreach (var day in _lastWeekUsage)
            {
                var indexToChange = lastWeekMock.FindIndex(x => x.DayOfWeek == day.DayOfWeek);
                lastWeekMock[indexToChange] = day;
            }

            _lastWeekUsage = lastWeekMock;
        }

        public async void PopulateMonthlyUsage()
        {
            // Cleared here but not _thisWeekUsage or _lastWeekUsage, which the week view clears
            // itself.
            _isWeekTimePeriod = false;
            _thisMonthUsage.Clear();
            _deviceEnergyStats.Clear();
            usageGraph.Series.Clear();
            _totalAvgEnergyKWH = 0;
            _totalAvgPowerKW = 0;

            // No null check on the map, so OnTabAppearing must have run.
            foreach (var device in _deviceReadingsDict)
            {
                double deviceEnergyConsumption = 0;
                double deviceAvgEnegery = 0;

                string deviceName = _energyUsageSummary.EnergyUsage.Where(x => x.DeviceId == device.Key).First().DeviceName;
                bool includeDevice = _devicesToInclude.ContainsKey(device.Key);

                // 2592000 seconds is 30 days; unlike the week windows, a reading exactly on the
                // boundary is included.
                var lastWeekReadings = device.Value.Where(x => x.EpochSecondsUTC >= _unixTimeNow - 2592000).ToList();

                foreach (var deviceDataPoint in lastWeekReadings)
                {
                    deviceEnergyConsumption += deviceDataPoint.Power;
                    deviceAvgEnegery += (deviceDataPoint.Power / 1000) * 24;

                    if (includeDevice)
                    {
                        var viewModel = new EnergyUsageChartViewModel(deviceDataPoint);
                        // Month points are merged by Date, so readings from several devices on the
                        // same date add into one column.
                        var readingInList = _thisMonthUsage.FirstOrDefault(x => x.Date == viewModel.Date);
                        if (readingInList == null)
                        {
                            _thisMonthUsage.Add(new EnergyUsageChartViewModel(deviceDataPoint));
                        } else
                        {
                            readingInList.Power += viewModel.Power;
                        }
                    }
                }

                double deviceAvgPower = 0;
                // Averages over the 30-day readings only; with none, the device shows 0 W.
                if (lastWeekReadings.Count() > 0)
                {
                    deviceAvgPower = deviceEnergyConsumption / lastWeekReadings.Count();
                }

                _totalAvgPowerKW += deviceAvgPower;
                _totalAvgEnergyKWH += deviceAvgEnegery;

                _deviceEnergyStats.Add(new DeviceEnergyUsageViewModel(deviceName, deviceAvgPower, deviceAvgEnegery));
            }

            DeviceEnergyList.ItemsSource = _deviceEnergyStats;
            totalAvgPower.Text = Math.Round(_totalAvgPowerKW, 1).ToString() + " W";
            totalAvgEnergy.Text = Math.Round(_totalAvgEnergyKWH, 1).ToString() + " kWh";

            if (_thisMonthUsage.Count > 0)
            {
                usageGraph.IsVisible = true;
                NoDataLabel.IsVisible = false;
                powerLabel.IsVisible = true;
                usageGraph.PrimaryAxis = new DateTimeAxis
                {
                    RangePadding = DateTimeRangePadding.Round,
                    LabelStyle = _chartAxisValuesStyle
                };
                // Sets the format on the shared axis style object, so the week view's category
                // axis keeps this format afterwards.
                usageGraph.PrimaryAxis.LabelStyle.LabelFormat = "MM/dd/yy";

                ColumnSeries series = new ColumnSeries
                {
                    ItemsSource = _thisMonthUsage,
                    XBindingPath = "Date",
                    YBindingPath = "Power",
                    Color = (Color)Application.Current.Resources["Apple"],
                    Label = "This Month",
                };

                usageGraph.Series.Add(series);
                usageGraph.Legend = _chartLegendSettings;
            }
            else
            {
                SetNoDataMessage();
            }
        }

        /// <summary>
        /// Picks a message from the map sizes: no devices at all, devices but none selected, or
        /// selected devices with nothing in the current window.
        /// </summary>
        private void SetNoDataMessage()
        {
            if (_deviceReadingsDict.Count() == 0)
            {
                NoDataLabel.Text = "It looks like you don't have any readings yet. Add a new modlet from the Devices tab to start tracking your energy usage today!";
            }
            else if (_deviceReadingsDict.Count > 0 && _devicesToInclude.Count() == 0)
            {
                NoDataLabel.Text = "Select at least one device to see your energy usage.";
            }
            else if (_devicesToInclude.Count() > 0)
            {
                NoDataLabel.Text = "The selected device(s) have no readings in this time period. Navigate to the Devices tab to check if they are connected.";
            }

            // Hides the chart and power label whichever message was chosen.
            usageGraph.IsVisible = false;
            NoDataLabel.IsVisible = true;
            powerLabel.IsVisible = false;
        }

        /// <summary>
        /// Tap handler for a device row; the sender must be a Grid containing elements named
        /// checkImage and deviceNameLabel, and the check image's visibility is the row's selected
        /// state.
        /// </summary>
        public void ToggleDevice(object sender, EventArgs e)
        {
            // Ignores taps while one is being handled; OnAppearing also clears this flag.
            if (!_deviceClickActive)
            {
                _deviceClickActive = true;

                Grid deviceGrid = sender as Grid;
                Image check = deviceGrid.FindByName<Image>("checkImage");
                Label deviceName = deviceGrid.FindByName<Label>("deviceNameLabel");

                if (check.IsVisible)
                {
                    check.IsVisible = false;
                    // A name missing from the map leaves deviceId at 0.
                    _deviceNameDeviceIdPair.TryGetValue(deviceName.Text, out int deviceId);
                    _devicesToInclude.Remove(deviceId);

                    if (_isWeekTimePeriod)
                    {
                        PopulateWeeklyUsage();
                    }
                    else
                    {
                        PopulateMonthlyUsage();
                    }
                }
                else
                {
                    check.IsVisible = true;
                    _deviceNameDeviceIdPair.TryGetValue(deviceName.Text, out int deviceId);
                    // Add throws if the id is already present, so this branch relies on a hidden
                    // check meaning the id was removed earlier.
                    _devicesToInclude.Add(deviceId, deviceName.Text);

                    if (_isWeekTimePeriod)
                    {
                        PopulateWeeklyUsage();
                    }
                    else
                    {
                        PopulateMonthlyUsage();
                    }
                }

                // The populate calls above run to completion first, since they contain no await,
                // so the flag is cleared only after the redraw.
                _deviceClickActive = false;
            }
        }
    }
}
