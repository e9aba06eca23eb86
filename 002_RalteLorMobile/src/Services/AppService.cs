/*
 * Acts as the app's central hub. It creates the three HTTP API clients and the nine domain
 * services, and passes each service this instance. Login gets a MyModlet token, then a rewards
 * token when the fetched user has rewards settings, and only then stores credentials and tokens
 * through AppProperties. The credential and status helpers reread that stored user on every call.
 * Services mark cached data stale through NeedsUpdating flags, which ClearRefreshableMemory raises
 * all at once on logout and on each refresh-timer tick. Demand-response and device view models are
 * rebuilt only when those flags, or their own cache state, call for it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Essentials;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Models;
using RalteLor.Mobile.Common;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.API.Models.MyModlet.EnergyUsage.Requests;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using RalteLor.API.Models.MyModlet.Account.Responses;
using RalteLor.Mobile.Views.Home.Tabs.Devices;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.MyModlet.DemandResponse.Responses;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;
using ScheduleViewModel = RalteLor.API.Models.MyModlet.ViewModels.ScheduleViewModel;

namespace RalteLor.Mobile.Services
{
    public class AppService : IAppService
	{
        public IUserService UserService { get; private set; }
        public IDeviceService DeviceService { get; private set; }
        public IScheduleService ScheduleService { get; private set; }
        public IRewardsService RewardsService { get; private set; }
        public IEnergyUsageService EnergyUsageService { get; private set; }
        public ILocationService LocationService { get; private set; }
        public IRegistrationService RegistrationService { get; private set; }
        public ICommissioningService CommissioningService { get; private set; }
        public IDemandResponseService DemandResponseService { get; private set; }

        public IMyModletApiService MyModletApiService;
        public IRewardsApiService RewardsApiService;
        public ICommissioningApiService CommissioningApiService;

        /// <summary>
        /// Caches the last built demand-response view model; GetDemandResponseEvent rebuilds it
        /// when it is null or DRNeedUpdating is set.
        /// </summary>
        private DemandResponseViewModel _demandResponseVM;
        /// <summary>
        /// Cached result of GetDeviceViewModels. It stays null until a call in which all four data
        /// fetches return non-null, and a rebuild with any null fetch leaves the previous list in
        /// place.
        /// </summary>
        public List<DeviceViewModel> DeviceVMs;
        /// <summary>
        /// Only read here; setting it from outside forces GetDeviceViewModels to rebuild.
        /// </summary>
        public bool DeviceVMsNeedUpdating { get; set; }

        /// <summary>
        /// Replaced on every StartRefreshTimer call; StopRefreshTimer expects it to have been
        /// created by then.
        /// </summary>
        private Timer _refreshTimer;

        public AppService()
        {
            // The API clients are assigned before any service is constructed, so they are already
            // set when each service constructor receives this instance.
            MyModletApiService = new MyModletApiService();
            RewardsApiService = new RewardsApiService();
            CommissioningApiService = new CommissioningApiService();

            UserService = new UserService(this);
            DeviceService = new DeviceService(this);
            ScheduleService = new ScheduleService(this);
            RewardsService = new RewardsService(this);
            EnergyUsageService = new EnergyUsageService(this);
            LocationService = new LocationService(this);
            RegistrationService = new RegistrationService(this);
            CommissioningService = new CommissioningService(this);
            DemandResponseService = new DemandResponseService(this);
        }

        // Public methods

        public void SetMMCredentials()
        {
            // Credentials are read from storage, so this needs Login to have stored the username
            // and password first.
            var userModel = GetUserFromMemory();
            MyModletApiService.SetCredentials(userModel.Username, userModel.Password);
        }

        public void SetRewardsCredentials()
        {
            var userModel = GetUserFromMemory();
            // The rewards client also takes the program name, which is stored as null for users
            // without rewards settings (see Login).
            RewardsApiService.SetCredentials(userModel.Username, userModel.Password, userModel.ProgramName);
        }

        /// <summary>
        /// A new UserModel is built and loaded from storage on each call, so every helper below
        /// reflects the current stored values rather than a cached copy.
        /// </summary>
        UserModel GetUserFromMemory()
        {
            UserModel userModel = new UserModel();
            userModel.InitializeFromMemory();
            return userModel;
        }

        public bool UserIsLoggedIn()
        {
            return GetUserFromMemory().IsLoggedIn;
        }

        public bool UserHasRewards()
        {
            // Login stores ProgramName only when the user has rewards settings, so null means no
            // rewards program.
            return GetUserFromMemory().ProgramName != null;
        }

        public bool IsLanlaDexUser()
        {
            // Compares against one fixed program name; any other name, or none, gives false.
            return GetUserFromMemory().ProgramName == "Cool Points";
        }

        public string GetUsername()
        {
            return GetUserFromMemory().Username;
        }

        async Task ClearMemory()
        {
            // Stored properties are wiped first, then every cache flag is raised so no service
            // treats the previous user's data as current.
            await AppProperties.ClearAll();
            ClearRefreshableMemory();
        }

        // Called periodically via timer
        void ClearRefreshableMemory(object source = null, ElapsedEventArgs e = null)
        {
            // The signature matches ElapsedEventHandler so the timer can call it directly, and on
            // ticks it runs on a thread-pool thread. It only sets flags; nothing is fetched here.
            Console.WriteLine("$$$$$$$$$$$$$$$ ---------- Refreshing memory ----------- $$$$$$$$$$$");

            UserService.UserNeedsUpdating = true;
            UserService.MobilePreferencesNeedUpdating = true;

            DemandResponseService.DRNeedUpdating = true;

            DeviceService.DevicesNeedUpdating = true;
            DeviceService.SmartACsNeedUpdating = true;
            DeviceService.DeviceTypesNeedUpdating = true;
            LocationService.LocationsNeedUpdating = true;
            ScheduleService.SchedulesNeedUpdating = true;
            EnergyUsageService.EnergyUsageNeedsUpdating = true;
            RewardsService.ActivitiesNeedUpdating = true;
            RewardsService.SummaryNeedsUpdating = true;
        }

        public void StartRefreshTimer(double intervalInMinutes)
        {
            // An enabled timer is stopped and disposed before a new one replaces it, so repeated
            // calls do not leave an older timer firing.
            if (_refreshTimer != null && _refreshTimer.Enabled)
            {
                StopRefreshTimer();
            }

            // System.Timers.Timer takes milliseconds: 5 minutes gives 5 × 60 × 1000 = 300000 ms.
            var interval = intervalInMinutes * 60 * 1000;

            _refreshTimer = new Timer(interval);
            _refreshTimer.Elapsed += ClearRefreshableMemory;
            // AutoReset keeps it firing every interval until StopRefreshTimer, not just once.
            _refreshTimer.AutoReset = true;
            _refreshTimer.Enabled = true;
        }

        public void StopRefreshTimer()
        {
            _refreshTimer.Stop();
            _refreshTimer.Dispose();
        }

        // Check via MyModlet to see if user is in system. If yes, then
        // check Rewards to see if user has rewards available. If so, authenticate
        public async Task<APIError> Login(string username, string password)
        {
            var mmToken = await UserService.GetMMToken(username, password);
            // A missing token or missing status is reported as a generic system error instead of
            // being dereferenced.
            if (mmToken?.status == null)
            {
                return new APIError(ErrorType.System);
            }

            if (mmToken.status.IsError)
            {
                //Request failed or was bad
                return mmToken.status;
            }
                
            // The user record is fetched only after the MyModlet login succeeds; its rewards
            // settings decide whether a second login is needed.
            var user = await UserService.User();

            Token rwToken = null;
            string programName = null;

            // Users without rewards settings skip the rewards login, which leaves programName and
            // rwToken null.
            if (user?.RewardsProgramSettings != null)
            {
                programName = user.RewardsProgramSettings.RewardsProgramName;

                rwToken = await UserService.GetRewardsToken(username, password, programName);
                if (rwToken.status.IsError)
                {
                    //Request failed or was bad
                    return rwToken.status;
                }
            }

            // Nothing is stored until every required login has succeeded, so a failed attempt
            // writes no credentials. The password is stored so the Set*Credentials methods can
            // rebuild client credentials later.
            await AppProperties.SetProperties(new Dictionary<string, object>
            {
                { AppPropertyTypeNames.Username, username },
                { AppPropertyTypeNames.MyModletToken, mmToken.accessToken },
                { AppPropertyTypeNames.MyModletTokenExpires, mmToken.expires },
                { AppPropertyTypeNames.Password, password },
                { AppPropertyTypeNames.ProgramName, programName },
                { AppPropertyTypeNames.RewardsToken, rwToken?.accessToken }
            });

            // By this point the status is known not to be an error.
            return mmToken.status;
        }

        public async Task Logout()
        {
            await ClearMemory();
        }

        public async Task<DemandResponseViewModel> GetDemandResponseEvent()
        {
            // Rebuilt only when marked stale or never built; otherwise the cached model is
            // returned without a request.
            if (DemandResponseService.DRNeedUpdating || _demandResponseVM == null)
            {
                var dr = await DemandResponseService.DemandResponseGet();

                if(dr != null)
                {
                    _demandResponseVM = new DemandResponseViewModel(dr);
                }
                else
                {
                    // When no event comes back, a placeholder with an unbounded date range and
                    // zero points is built, so callers still get a non-null model.
                    _demandResponseVM = new DemandResponseViewModel(new Get()
                    {
                        EventStartDate = DateTime.MinValue,
                        EventEndDate = DateTime.MaxValue,
                        PotentialPoints = 0,
                        BannerShortMessage = "",
                        BannerLongMessage = "",
                        EventId = 0,
                        EventLength = 0,
                        UtcOffset = 0
                    });
                }

                // During an upcoming or running event the timer is restarted with a five-minute
                // interval. Each tick raises DRNeedUpdating, so the next call here fetches again.
                if (_demandResponseVM.IsUpcomingEvent || _demandResponseVM.IsCurrentEvent)
                {
                    StartRefreshTimer(5);
                }
            }

            return _demandResponseVM;
        }


        public async Task<List<DeviceViewModel>> GetDeviceViewModels(DevicesPage devicesPage)
        {
            // dpChanged is true when the cached models already hold a page reference.
            // needsNewDevicesVMs forces a rebuild when a page is passed but the cache was built
            // without one, e.g. a first call with null followed by a call from the devices page.
            bool dpChanged = DeviceVMs != null && (DeviceVMs.Count > 0) && DeviceVMs[0].devicesPage != null;
            bool needsNewDevicesVMs = (devicesPage != null) && !dpChanged;

            if (DeviceVMs == null || needsNewDevicesVMs || DeviceVMsNeedUpdating || DeviceService.DevicesNeedUpdating || DeviceService.SmartACsNeedUpdating || ScheduleService.SchedulesNeedUpdating || EnergyUsageService.EnergyUsageNeedsUpdating)
            {
                // The four fetches run one after another. All four must return non-null; otherwise
                // the cache is not touched and the previous list, possibly null, is returned.
                var allDevices = await DeviceService.Devices();
                var allSmartACs = await DeviceService.SmartACs();
                var allSchedules = await ScheduleService.UserSchedules();
                var energyUsage = await EnergyUsageService.GetEnergyUsageSummary();

                if (allDevices != null && allSmartACs != null && allSchedules != null && energyUsage != null)
                {
                    DeviceVMs = new List<DeviceViewModel>();
                    List<DeviceViewModel> deviceVMsToAddLater = new List<DeviceViewModel>();

                    foreach (var device in allDevices)
                    {
                        // The smart AC is matched by modlet id; a device with no match gets null.
                        var currentSmartAC = allSmartACs.Find(x =>
                        {
                            return x.Modlet?.ModletId == device.ModletId;
                        });

                        // The first schedule whose device list contains this device id is used;
                        // later schedules that also contain it are ignored.
                        ScheduleViewModel assignedSchedule = null;

                        // Find if device has schedule
                        foreach (var sched in allSchedules)
                        {
                            var matchingDevice = sched.Devices.Find(x => {
                                return x.Id == device.DeviceId;
                            });

                            if (matchingDevice != null)
                            {
                                assignedSchedule = sched;
                                break;
                            }
                        }

                        var energyUsageForDevice = energyUsage.EnergyUsage.Find(x => {
                            return x.DeviceId == device.DeviceId;
                        });
                        // A device missing from the usage summary gets 0 instead of failing.
                        float powerPerDay = 0;
                        if(energyUsageForDevice != null)
                        {
                            powerPerDay = energyUsageForDevice.LastPowerReading;
                        }


                        var deviceVM = new DeviceViewModel(devicesPage, device, currentSmartAC, assignedSchedule, powerPerDay, IsLanlaDexUser());

                        if (deviceVM.ShowOnOffSwitch)
                        {
                            // Show devices with ShowOnOffSwitch first
                            DeviceVMs.Add(deviceVM);
                        }
                        else
                        {
                            deviceVMsToAddLater.Add(deviceVM);
                        }
                    }

                    // Adding the deferred list afterwards puts every device with an on/off switch
                    // first and keeps the original order within each group. For example, A (no
                    // switch), B (switch), C (switch) comes out as B, C, A.
                    foreach (var deviceVM in deviceVMsToAddLater)
                    {
                        DeviceVMs.Add(deviceVM);
                    }
                }
            }

            return DeviceVMs;
        }

        public short ConvertToCelsius(short tempInF)
        {
            // The short arithmetic is promoted to double before Math.Round, which rounds halves to
            // even: 72 °F gives 40 / 1.8 = 22.2, which rounds to 22.
            return (short)Math.Round((tempInF - 32) / 1.8);
        }

        public int ConvertToFahrenheit(int tempInC)
        {
            // 22 °C gives 22 × 1.8 + 32 = 71.6, which rounds to 72. Because both directions round,
            // a round trip can move a degree: 71 °F gives 22 °C, which gives 72 °F.
            return (int)Math.Round((tempInC * 1.8) + 32);
        }

        public string GetFormattedTimeRange(DateTime start, DateTime end)
        {
            string startStr = "";

            // The start time drops its AM/PM marker when it matches the end's: 9:00 AM to 11:30 AM
            // gives "9:00 - 11:30 AM", while 11:00 AM to 1:00 PM gives "11:00 AM - 1:00 PM". The
            // tt designator comes from the current culture.
            if (start.ToString("tt") == end.ToString("tt"))
            {
                startStr += start.ToString("h:mm");
            }
            else
            {
                startStr += start.ToString("h:mm tt");
            }

            return startStr + " - " + end.ToString("h:mm tt");
        }
    }
}
