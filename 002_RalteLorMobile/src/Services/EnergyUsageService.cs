using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using RalteLor.API.Models.MyModlet.EnergyUsage.Requests;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using EnergyTrackingAndSavingsSummary = RalteLor.API.Models.MyModlet.EnergyUsage.Requests.EnergyTrackingAndSavingsSummary;

namespace RalteLor.Mobile.Services
{
    /// <summary>
    /// Caches one energy usage and savings summary until EnergyUsageNeedsUpdating is set.
    /// </summary>
    public class EnergyUsageService : IEnergyUsageService
    {
        #region Data
        #region Private
        private AppService _appService;
        private EnergyUsageAndSummaryForMobile _energyUsageSummary;
        #endregion
        #region Public
        public bool EnergyUsageNeedsUpdating { get; set; }
        #endregion
        #endregion
        #region Constructors
        public EnergyUsageService(AppService apps)
        {
            _appService = apps;
        }
        #endregion

        #region Private Methods
        #region API / v2 - New MyModlet
        // Get Energy Usage / Summary (Cost, Energy and Carbon Emissions Saved by Software) Data
        private async Task<EnergyUsageAndSummaryForMobile> EnergyUsageAndSummary(EnergyTrackingAndSavingsSummary _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<EnergyUsageAndSummaryForMobile>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetEnergyUsage, _request));
        }
        #endregion
        #endregion

        #region Public Methods
        public async Task<EnergyUsageAndSummaryForMobile> GetEnergyUsageSummary()
        {
            // The cache is reset before the call, so a null response leaves an empty summary with
            // the flag set, and the next call fetches again.
            if(_energyUsageSummary == null || EnergyUsageNeedsUpdating)
            {
                _energyUsageSummary = new EnergyUsageAndSummaryForMobile();
                EnergyUsageNeedsUpdating = true;

                // Request for today's usage
                var _request = new EnergyTrackingAndSavingsSummary
                {
                    EndDateUTC = DateTime.Now,
                    AddSavingsSummaryTable = true,
                    UTCOffset = -4
                };

                EnergyUsageAndSummaryForMobile _apiResponse = await EnergyUsageAndSummary(_request);
                if (_apiResponse != null)
                {
                    _energyUsageSummary = _apiResponse;

                    // The flag is cleared only when a response arrived.
                    EnergyUsageNeedsUpdating = false;
                }
            }

            return _energyUsageSummary;
        }
        #endregion
    }
}
