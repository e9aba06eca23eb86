using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalteLor.API.Models.MyModlet.Location.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Services
{
    /// <summary>
    /// Caches the user's locations until LocationsNeedUpdating is set or the list is null.
    /// </summary>
    public class LocationService : ILocationService
    {
        #region Data
        #region Private
        private AppService _appService;
        private List<LocationViewModel> _locations;
        #endregion
        #region Public
        public bool LocationsNeedUpdating { get; set; }
        #endregion
        #endregion
        #region Constructors
        public LocationService(AppService apps)
        {
            _appService = apps;
        }
        #endregion


        #region Private Methods
        #region MyModlet v2
        private async Task<GetAll> GetLocations()
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<GetAll>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetLocations, null));
        }
        #endregion
        #endregion
    
        #region Public Methods
        public async Task<List<LocationViewModel>> Locations()
        {
            if (_locations == null || LocationsNeedUpdating)
            {
                _locations = new List<LocationViewModel>();
                LocationsNeedUpdating = true;

                var _apiResponse = await GetLocations();

                // A missing status counts as success when a location list is present.
                if (_apiResponse?.Locations != null && (_apiResponse.status == null || !_apiResponse.status.IsError))
                {
                    // Successfull get, clear the 'need to update' flag
                    _locations.AddRange(_apiResponse.Locations);
                    // On failure the flag stays set, so the list is fetched again on the next call.
                    LocationsNeedUpdating = false;
                }
            }

            return _locations;
        }
        #endregion
    }
}
