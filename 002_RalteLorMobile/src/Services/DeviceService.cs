using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

using RalteLor.API.Models.Common.Errors;
using static RalteLor.API.Models.Common.Errors.Definitions;
using DeviceRequests = RalteLor.API.Models.MyModlet.Device.Requests;
using DeviceResponses = RalteLor.API.Models.MyModlet.Device.Responses;
using SmartACRequests = RalteLor.API.Models.MyModlet.SmartAC.Requests;
using SmartACResponses = RalteLor.API.Models.MyModlet.SmartAC.Responses;

using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.API.Models.MyModlet.User.Responses;

namespace RalteLor.Mobile.Services
{
    /// <summary>
    /// Wraps the device, device type and smart AC endpoints and keeps one in-memory cache per list.
    /// Each cache is refilled only when it is null or its NeedsUpdating flag is set, so every write
    /// path must raise the matching flag or callers keep seeing stale data.
    /// </summary>
    public class DeviceService : IDeviceService
    {
        #region Data
        #region Private
        private AppService _appService;
        private List<DeviceTypeViewModel> _deviceTypes;
        private List<DeviceViewModel> _devices;
        private List<SmartACViewModel> _smartACs;
        /// <summary>
        /// Declared here but not read by any method of this class.
        /// </summary>
        private const string _degreeSymbol = "°";
        #endregion
        #region Public
        /// <summary>
        /// Set by this class after writes and may also be set by callers; the next Devices() call
        /// refetches when it is true.
        /// </summary>
        public bool DevicesNeedUpdating { get; set; }
        /// <summary>
        /// Covers the smart AC cache, which holds temperatures already converted to the user's
        /// unit.
        /// </summary>
        public bool SmartACsNeedUpdating { get; set; }
        public bool DeviceTypesNeedUpdating { get; set; }
        #endregion
        #endregion
        #region Constructors
        public DeviceService(AppService apps)
        {
            _appService = apps;
        }
        #endregion

        #region Private Methods
        #region API / v2 - New MyModlet
        /// <summary>
        /// Every private API wrapper calls SetMMCredentials first so the request goes out with the
        /// current credentials; dropping that call sends the request unauthenticated or with stale
        /// credentials.
        /// </summary>
        private async Task<DeviceResponses.Create> CreateDevice(DeviceRequests.Create _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.Create>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CreateDevice, _request));
        }
        
        private async Task<DeviceResponses.DeviceTypeCreate> CreateDeviceType(DeviceRequests.DeviceTypeCreate request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.DeviceTypeCreate>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CreateDeviceType, request));
        }
        
        private async Task<DeviceResponses.Delete> DeleteDevice(DeviceRequests.Delete _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.Delete>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.DeleteDevice, _request));
        }
        
        /// <summary>
        /// Passes null because the get-all endpoint takes no request body.
        /// </summary>
        private async Task<DeviceResponses.GetAll> GetDevices()
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.GetAll>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetDevices, null));
        }

        private async Task<DeviceResponses.DeviceTypeGetAll> GetDeviceTypes()
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.DeviceTypeGetAll>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetDeviceTypes, null));
        }
        
        private async Task<DeviceResponses.SwitchOn> SwitchOn(DeviceRequests.SwitchOn _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.SwitchOn>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.SwitchOn, _request));
        }
        
        private async Task<DeviceResponses.SwitchOff> SwitchOff(DeviceRequests.SwitchOff _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.SwitchOff>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.SwitchOff, _request));
        }

        private async Task<SmartACResponses.GetAll> GetSmartACDevices()
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<SmartACResponses.GetAll>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetSmartACDevices, null));
        }
        
        private async Task<DeviceResponses.Update> UpdateDevice(DeviceRequests.Update _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<DeviceResponses.Update>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.UpdateDevice, _request));
        }
        
        private async Task<SmartACResponses.Update> UpdateSmartAC(SmartACRequests.Update _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<SmartACResponses.Update>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.UpdateSmartAC, _request));
        }
        
        private async Task<SmartACResponses.OptInStatusUpdate> UpdateOptOutStatus(SmartACRequests.OptInStatusUpdate _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<SmartACResponses.OptInStatusUpdate>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.UpdateOptOutStatus, _request));
        }
        private async Task<SmartACResponses.UserSettingsUpdate> UpdateSmartACSettings(SmartACRequests.UserSettingsUpdate _request)
        {
            // Setup for securing requests
            _appService.SetMMCredentials();

            // Retrieve "Envelope" containing all data needed by backend from API Service Wrapper
            return JsonConvert.DeserializeObject<SmartACResponses.UserSettingsUpdate>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.UpdateSmartACSettings, _request));
        }

        #endregion
        #endregion

        #region Public Methods
        #region Device Types
        /// <summary>
        /// Returns the cached device types, merged from defaults and user-defined types and sorted
        /// by name. On an error response the cache is left empty and the flag stays set, so the
        /// empty list is returned and the next call fetches again.
        /// </summary>
        public async Task<List<DeviceTypeViewModel>> DeviceTypes()
        {
            if (_deviceTypes == null || DeviceTypesNeedUpdating)
            {
                // The cache is replaced before the call, so a failed fetch leaves callers with an
                // empty list rather than the previous data.
                _deviceTypes = new List<DeviceTypeViewModel>();
                DeviceTypesNeedUpdating = true;
                
                DeviceResponses.DeviceTypeGetAll _deviceTypeResponse = await GetDeviceTypes();

                // Assumes status is present; a null response or null status throws here, unlike
                // Devices() and SmartACs(), which tolerate a missing status.
                if (!_deviceTypeResponse.status.IsError)
                {
                    // Defaults are added before user types, but the sort below decides the final
                    // order.
                    _deviceTypes.AddRange(_deviceTypeResponse.DefaultDeviceTypes);
                    _deviceTypes.AddRange(_deviceTypeResponse.UserDeviceTypes);
                    DeviceTypesNeedUpdating = false;

                    if (_deviceTypes != null && _deviceTypes.Count > 0)
                    {
                        // Sort Device Types By Name
                        _deviceTypes = _deviceTypes.OrderBy(x => x.Name).ToList();
                    }
                }
            }

            return _deviceTypes;
        }
        #endregion

        #region Devices
        /// <summary>
        /// Refetches when the cache is empty or flagged. A failed fetch leaves the flag set, so the
        /// next call retries while this call returns an empty list.
        /// </summary>
        public async Task<List<DeviceViewModel>> Devices()
        {
            if (_devices == null || DevicesNeedUpdating)
            {
                _devices = new List<DeviceViewModel>();

                var _apiResponse = await GetDevices();

                // A missing status counts as success as long as a device list came back.
                if (_apiResponse?.Devices != null && (_apiResponse.status == null || !_apiResponse.status.IsError))
                {
                    // Successfull get, clear the 'need to update' flag
                    foreach (DeviceViewModel device in _apiResponse.Devices)
                        _devices.Add(device);

                    DevicesNeedUpdating = false;
                }
                else
                    DevicesNeedUpdating = true;
            }

            return _devices;
        }

        /// <summary>
        /// Same cache rule as Devices(), plus unit conversion. Values are stored converted, so the
        /// cached thermostat temperatures are already in the user's unit and must not be converted
        /// again on read.
        /// </summary>
        public async Task<List<SmartACViewModel>> SmartACs()
        {
            if (_smartACs == null || SmartACsNeedUpdating)
            {
                _smartACs = new List<SmartACViewModel>();

                var smartACResponse = await GetSmartACDevices();
                if (smartACResponse?.SmartACs != null && (smartACResponse.status == null || !smartACResponse.status.IsError))
                {
                    // Preferences are read only after a successful fetch, so a failed fetch costs
                    // no extra request.
                    GetMobilePreferences preferences = await _appService.UserService.MobilePreferences();
                    //convert the data to celsius for users who prefer it
                    if(preferences?.TemperatureUnitType != null && preferences.TemperatureUnitType.ToLower().Contains("c"))
                    {
                        foreach (SmartACViewModel smartAC in smartACResponse.SmartACs)
                        {
                            // Each temperature is converted on its own, so a thermostat with only
                            // one value set is still handled.
                            if (smartAC.Thermostat?.CurrentTemperature != null)
                            {
                                smartAC.Thermostat.CurrentTemperature = _appService.ConvertToCelsius(smartAC.Thermostat.CurrentTemperature.Value);
                            }
                            if (smartAC.Thermostat?.TargetTemperature != null)
                            {
                                smartAC.Thermostat.TargetTemperature = _appService.ConvertToCelsius(smartAC.Thermostat.TargetTemperature.Value);
                            }
                        }
                    }
                
                    // Successfull get, clear the 'need to update' flag
                    _smartACs.AddRange(smartACResponse.SmartACs);
                    SmartACsNeedUpdating = false;
                }
                else
                    SmartACsNeedUpdating = true;
            }

            return _smartACs;
        }

        #endregion
        #endregion

        #region IDeviceService Methods
        #region Device Types
        /// <summary>
        /// Create a new device type
        /// </summary>
        /// <param name="deviceTypeName"></param>
        /// <returns>
        /// Returns APIError object, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<APIError> CreateDeviceType(string deviceTypeName)
        {
            var _request = new DeviceRequests.DeviceTypeCreate { NewDeviceTypeName = deviceTypeName };

            DeviceResponses.DeviceTypeCreate _apiResponse = await CreateDeviceType(_request);

            // Success requires a positive new id. Without one, the status returned by the server
            // is passed back unchanged.
            if (_apiResponse != null && _apiResponse.NewDeviceTypeId > 0)
            {
                if (_apiResponse.status == null || !_apiResponse.status.IsError)
                {
                    // Successfull create, request the get devices so the cache's updated (else where as well, but just in case)
                    DeviceTypesNeedUpdating = true;

                    // Replaces a null or non-error status with an explicit Success, so callers can
                    // always test IsError.
                    _apiResponse.status = new APIError(ErrorType.Success);
                }
            }

            // Dereferences _apiResponse outside the null check above, so a null response throws
            // here instead of returning an error.
            return _apiResponse.status;
        }
        #endregion

        #region Devices
        /// <summary>
        /// Create a new device for current user
        /// </summary>
        /// <param name="device"></param>
        /// <returns>
        /// Returns the API response, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<DeviceResponses.Create> CreateDevice(CreateDeviceViewModel device)
        {
            var _request = new DeviceRequests.Create { Device = device };

            DeviceResponses.Create _apiResponse = await CreateDevice(_request);

            if (_apiResponse.status == null || !_apiResponse.status.IsError)
            {
                // Successfull create, request the get devices so the cache's updated (else where as well, but just in case)
                DevicesNeedUpdating = true;
                // Both caches are flagged because a new device may also appear among the smart
                // ACs.
                SmartACsNeedUpdating = true;
            }

            return _apiResponse;
        }

        /// <summary>
        /// Delete a device for current user
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>
        /// Returns APIError object, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<APIError> DeleteDevice(int deviceId)
        {
            var _request = new DeviceRequests.Delete { DeviceId = deviceId };

            DeviceResponses.Delete _apiResponse = await DeleteDevice(_request);

            if (!_apiResponse.status.IsError)
            {
                // Successfull delete, request the get devices so the cache's updated (else where as well, but just in case)
                DevicesNeedUpdating = true;
                SmartACsNeedUpdating = true;
            }

            return _apiResponse.status;
        }

        /// <summary>
        /// Switch on a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>
        /// Returns APIError object, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<APIError> SwitchOn(int deviceId)
        {
            var _request = new DeviceRequests.SwitchOn
            {
                ApplianceId = deviceId
            };

            // Both caches are flagged whether or not the switch request succeeds.
            DeviceResponses.SwitchOn _apiResponse = await SwitchOn(_request);

            // Request the get devices so the cache's updated (else where as well, but just in case)
            DevicesNeedUpdating = true;
            SmartACsNeedUpdating = true;

            return _apiResponse.status;
        }

        /// <summary>
        /// Switch off a device
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>
        /// Returns APIError object, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<APIError> SwitchOff(int deviceId)
        {
            var _request = new DeviceRequests.SwitchOff
            {
                ApplianceId = deviceId
            };

            DeviceResponses.SwitchOff _apiResponse = await SwitchOff(_request);

            // Request the get devices so the cache's updated (else where as well, but just in case)
            DevicesNeedUpdating = true;
            SmartACsNeedUpdating = true;

            return _apiResponse.status;
        }
        
        /// <summary>
        /// Update a device for current user
        /// </summary>
        /// <param name="device"></param>
        /// <returns>
        /// Returns APIError object, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<APIError> UpdateDevice(DeviceViewModel device)
        {
            var _request = new DeviceRequests.Update { Device = device };

            DeviceResponses.Update _apiResponse = await UpdateDevice(_request);

            if (!_apiResponse.status.IsError)
            {
                // Successfull update, request the get devices so the cache's updated (else where as well, but just in case)
                DevicesNeedUpdating = true;
                SmartACsNeedUpdating = true;
            }

            return _apiResponse.status;
        }

        /// <summary>
        /// Update a Smart AC device for current user
        /// </summary>
        /// <param name="modlet"></param>
        /// <returns>
        /// Returns APIError object, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<APIError> UpdateSmartAC(ModletViewModel modlet)
        {
            ModletUpdateViewModel _modlet = new ModletUpdateViewModel()
            {
                ModletChannels = new List<ModletChannelUpdateViewModel>()
            };

            foreach (var _channel in modlet.ModletChannels)
            {
                var _channelUpdate = new ModletChannelUpdateViewModel()
                {
                    ModletChannelId = _channel.ModletChannelId,
                    DeviceId = _channel.DeviceId,
                    DeviceName = _channel.DeviceName,
                    ChannelPosition = _channel.ChannelPosition
                };

                _modlet.ModletChannels.Add(_channelUpdate);
            }
            
            _modlet.ModletName = modlet.ModletName;
            _modlet.ModletId = modlet.ModletId;
            // A missing location is sent as -1.
            _modlet.LocationId = modlet.LocationId.HasValue ? modlet.LocationId.Value : -1;
            _modlet.LocationName = modlet.LocationName;

            var _request = new SmartACRequests.Update { Modlet = _modlet };

            SmartACResponses.Update _apiResponse = await UpdateSmartAC(_request);

            if (!_apiResponse.status.IsError)
            {
                // Successfull update, request the get devices so the cache's updated (else where as well, but just in case)
                DevicesNeedUpdating = true;
                SmartACsNeedUpdating = true;
            }

            return _apiResponse.status;
        }

        /// <summary>
        /// Opt a Smart AC device out for current user
        /// </summary>
        /// <param name="deviceId"></param>
        /// <returns>
        /// Returns APIError object, no error if successful (status.IsError == false)
        /// </returns>
        public async Task<APIError> OptOutDevice(int deviceId)
        {
            // Wrapped in try/catch, so deserialization or request failures come back as a
            // WebServiceResponseParse error carrying the exception message rather than being
            // thrown.
            try
            {
                var _request = new SmartACRequests.OptInStatusUpdate { ApplianceId = deviceId };

                SmartACResponses.OptInStatusUpdate _apiResponse = await UpdateOptOutStatus(_request);

                if (_apiResponse == null)
                {
                    return new APIError(ErrorType.NullAPIResponse);
                }

                if (_apiResponse.status == null || !_apiResponse.status.IsError)
                {
                    // Successfull update, request the get devices so the cache's updated (else where as well, but just in case)
                    SmartACsNeedUpdating = true;
                    _apiResponse.status = new APIError(ErrorType.Success);
                }

                return _apiResponse.status;
            }
            catch (Exception ex)
            {
                return new APIError(ErrorType.WebServiceResponseParse, ex.Message);
            }
        }

        /// <summary>
        /// targetTemperature arrives in the user's unit and is sent to the server in Fahrenheit;
        /// the cache is then patched in the user's unit, so it matches what SmartACs() stores after
        /// conversion.
        /// </summary>
        public async Task<APIError> UpdateSmartACSettings(int deviceId, int targetTemperature, int modletId)
        {
            // Keeps the user-unit value so the cached thermostat can be updated without converting
            // it back.
            var targetTempBeforeConversion = targetTemperature;
            GetMobilePreferences preferences = await _appService.UserService.MobilePreferences();
            // Uses the same "c" test as SmartACs() so the value sent and the cached value agree on
            // the unit.
            if (preferences?.TemperatureUnitType != null && preferences.TemperatureUnitType.ToLower().Contains("c"))
            {
                targetTemperature = _appService.ConvertToFahrenheit(targetTemperature);
            }
            // IsThermostated is always sent as true with this request.
            var _request = new SmartACRequests.UserSettingsUpdate { DeviceId = deviceId, IsThermostated = true, TargetTemperature = targetTemperature };

            SmartACResponses.UserSettingsUpdate _apiResponse = await UpdateSmartACSettings(_request);

            if (!_apiResponse.status.IsError)
            {
                // Patches the existing cache in place rather than flagging it, so the screen shows
                // the new target without a refetch. It is skipped when either list has not been
                // loaded yet.
                if (_devices != null && _smartACs != null)
                {
                    //update the old cache
                    var smartAC = _smartACs.Find(x => x.Modlet?.ModletId == modletId);
                    if (smartAC?.Thermostat != null)
                    {
                        // The cast to short truncates without a check for values outside the short
                        // range.
                        smartAC.Thermostat.TargetTemperature = (short)targetTempBeforeConversion;
                    }

                    //flag to refresh new cache for hub devices with new status of device
                    _appService.DeviceVMsNeedUpdating = true;
                }
            }

            return _apiResponse.status;
        }
        #endregion
        #endregion
    }
}
