/*
 * Top-level app facade that exposes each domain service, login and session state, a periodic
 * refresh timer, and combined device view models built for a DevicesPage. Login reports failure
 * through an APIError result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Views.Home.Tabs.Devices;

namespace RalteLor.Mobile.Services
{
    public interface IAppService
    {
        IUserService UserService { get; }

        IDeviceService DeviceService { get; }

        IScheduleService ScheduleService { get; }

        IRewardsService RewardsService { get; }

        IEnergyUsageService EnergyUsageService { get; }

        ILocationService LocationService { get; }

        IRegistrationService RegistrationService { get; }

        ICommissioningService CommissioningService { get; }

        IDemandResponseService DemandResponseService { get; }

        /// <summary>
        /// The interval is given in minutes as a double, so fractions are allowed.
        /// </summary>
        void StartRefreshTimer(double intervalInMinutes);

        void StopRefreshTimer();

        bool UserIsLoggedIn();
        bool UserHasRewards();
        bool IsLanlaDexUser();

        string GetUsername();

        Task<APIError> Login(string username, string password);
        Task Logout();

        Task<DemandResponseViewModel> GetDemandResponseEvent();

        Task<List<DeviceViewModel>> GetDeviceViewModels(DevicesPage devicesPage);

        /// <summary>
        /// Read/write flag exposed beside GetDeviceViewModels.
        /// </summary>
        bool DeviceVMsNeedUpdating { get; set; }
    }
}
