/*
 * Wraps schedule calls to the MyModlet API and caches the user's schedules and the default
 * schedules. Each private call sets the MyModlet credentials on AppService, sends one request type
 * and deserializes the reply. The public methods build requests from view models or ids and hand
 * back the response status. After any successful change, SchedulesNeedUpdating and
 * AppService.DeviceVMsNeedUpdating are both set, so the next UserSchedules call refetches and
 * device view models are rebuilt. Pet mode temperatures become Celsius when read and Fahrenheit
 * again when written, whenever the preferred unit contains "c".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Schedule.Requests;
using RalteLor.API.Models.MyModlet.Schedule.Responses;
using RalteLor.API.Models.MyModlet.User.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Common;
using GetAll = RalteLor.API.Models.MyModlet.Schedule.Responses.GetAll;

namespace RalteLor.Mobile.Services
{
    public class ScheduleService : IScheduleService
    {
        private AppService _appService;

        /// <summary>
        /// Filled once by DefaultSchedules and never refetched; it stays null until that first
        /// call.
        /// </summary>
        private List<ScheduleViewModel> _defaultSchedules = null;
        /// <summary>
        /// Null until the first successful fetch; a failed refetch keeps the previous list.
        /// </summary>
        private List<ScheduleViewModel> _userSchedules = null;

        public bool SchedulesNeedUpdating { get; set; } = false;

        public ScheduleService(AppService apps)
        {
            _appService = apps;
        }
        /// <summary>
        /// Shares its name with the public CreateSchedule below; the compiler picks this one
        /// because the argument is a request object, not a ScheduleViewModel.
        /// </summary>
        private async Task<API.Models.MyModlet.Schedule.Responses.Create> CreateSchedule(API.Models.MyModlet.Schedule.Requests.Create request)
        {
            _appService.SetMMCredentials();

            API.Models.MyModlet.Schedule.Responses.Create response = JsonConvert.DeserializeObject<API.Models.MyModlet.Schedule.Responses.Create>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.CreateSchedule, request, null, null, null, 10));

            return response;
        }
        private async Task<API.Models.MyModlet.Schedule.Responses.Delete> DeleteSchedule(API.Models.MyModlet.Schedule.Requests.Delete request)
        {
            _appService.SetMMCredentials();

            API.Models.MyModlet.Schedule.Responses.Delete response = JsonConvert.DeserializeObject<API.Models.MyModlet.Schedule.Responses.Delete>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.DeleteSchedule, request, null, null, null, 10));

            return response;
        }

        private async Task<API.Models.MyModlet.Schedule.Responses.Update> UpdateSchedule(API.Models.MyModlet.Schedule.Requests.Update request)
        {
            _appService.SetMMCredentials();

            API.Models.MyModlet.Schedule.Responses.Update response = JsonConvert.DeserializeObject<API.Models.MyModlet.Schedule.Responses.Update>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.UpdateSchedule, request, null, null, null, 10));

            return response;
        }

        private async Task<API.Models.MyModlet.Schedule.Responses.ChangeState> ChangeScheduleState(API.Models.MyModlet.Schedule.Requests.ChangeState request)
        {
            _appService.SetMMCredentials();

            API.Models.MyModlet.Schedule.Responses.ChangeState response = JsonConvert.DeserializeObject<API.Models.MyModlet.Schedule.Responses.ChangeState>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.ChangeScheduleState, request, null, null, null, 10));

            return response;
        }

        private async Task<API.Models.MyModlet.Schedule.Responses.PetModeChangeState> ChangePetModeState(API.Models.MyModlet.Schedule.Requests.PetModeChangeState request)
        {
            _appService.SetMMCredentials();

            API.Models.MyModlet.Schedule.Responses.PetModeChangeState response = JsonConvert.DeserializeObject<API.Models.MyModlet.Schedule.Responses.PetModeChangeState>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.ChangePetModeState, request, null, null, null, 10));

            return response;
        }

        private async Task<RalteLor.API.Models.MyModlet.Schedule.Responses.Get> GetSchedule(RalteLor.API.Models.MyModlet.Schedule.Requests.Get request)
        {
            _appService.SetMMCredentials();

            RalteLor.API.Models.MyModlet.Schedule.Responses.Get response = JsonConvert.DeserializeObject<RalteLor.API.Models.MyModlet.Schedule.Responses.Get>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetSchedule, request, null, null, null, 10));

            return response;
        }

        private async Task<GetAll> GetAllSchedules()
        {
            _appService.SetMMCredentials();

            // The list fetches send no request object, only the request type.
            GetAll response = JsonConvert.DeserializeObject<GetAll>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetAllSchedules, null, null, null, null, 10));

            return response;
        }

        private async Task<DefaultsGet> GetDefaultSchedules()
        {
            _appService.SetMMCredentials();

            DefaultsGet response = JsonConvert.DeserializeObject<DefaultsGet>(await _appService.MyModletApiService.MakeWebRequest(MyModletRequestType.GetDefaultSchedules, null, null, null, null, 10));

            return response;
        }

        public async Task<List<ScheduleViewModel>> DefaultSchedules()
        {
            if (_defaultSchedules == null)
            {
                // The list is assigned before the fetch. An error or failed response therefore
                // leaves it empty but non-null, and later calls return that empty list without
                // asking again.
                _defaultSchedules = new List<ScheduleViewModel>();
                DefaultsGet response = await GetDefaultSchedules();
                // The test uses != true, so a missing status counts as success here.
                if (response?.DefaultSchedules != null && response?.status?.IsError != true)
                {
                    _defaultSchedules.AddRange(response.DefaultSchedules);
                }
            }

            return _defaultSchedules;
        }

        public async Task<List<ScheduleViewModel>> UserSchedules()
        {
            if (_userSchedules == null || SchedulesNeedUpdating == true)
            {
                // A fetch happens only on first use or when flagged; otherwise the cached list is
                // returned with no call.
                GetAll response = await GetAllSchedules();
                if (response?.Schedules != null && !response.status.IsError)
                {
                    GetMobilePreferences userPreferences = await _appService.UserService.MobilePreferences();
                    // The test ignores case, and any unit string containing "c" switches on
                    // conversion. A null preference object or unit leaves temperatures as the
                    // server sent them.
                    if (userPreferences?.TemperatureUnitType != null && userPreferences.TemperatureUnitType.ToLower().Contains("c"))
                    {
                        foreach (var schedule in response.Schedules)
                        {
                            if (schedule.PetMode?.UserSetTemperature != null)
                            {
                                // Values are rounded to a whole number and cast to short before
                                // conversion. Math.Round uses banker's rounding, so 72.5 becomes
                                // 72 while 73.5 becomes 74.
                                schedule.PetMode.UserSetTemperature = _appService.ConvertToCelsius((short)Math.Round((double)schedule.PetMode.UserSetTemperature));
                            }
                            if (schedule.PetMode?.PetSetTemperature != null)
                            {
                                schedule.PetMode.PetSetTemperature = _appService.ConvertToCelsius((short)Math.Round((double)schedule.PetMode.PetSetTemperature));
                            }
                        }
                    }

                    // Sorting by Start date and separating the two groups
                    List<ScheduleViewModel> activeSchedules = response.Schedules.Where(s => s.Devices.Count > 0).OrderByDescending(s => s.StartDateUTC).ToList();
                    // Schedules with at least one device come first, then those with none, each
                    // group newest StartDateUTC first. Example: A (no devices, start day 3), B
                    // (two devices, day 1) and C (one device, day 2) end up ordered C, B, A.
                    List<ScheduleViewModel> inactiveSchedules = response.Schedules.Where(s => s.Devices.Count == 0).OrderByDescending(s => s.StartDateUTC).ToList();

                    // A new list is built rather than cleared in place, so a list handed to a
                    // caller earlier is not changed.
                    _userSchedules = new List<ScheduleViewModel>();
                    _userSchedules.AddRange(activeSchedules);
                    _userSchedules.AddRange(inactiveSchedules);

                    SchedulesNeedUpdating = false;
                }
                else
                {
                    // failed getting schedules in the first place - mark as needing to update
                    SchedulesNeedUpdating = true;
                }
            }

            return _userSchedules;
        }

        public async Task<ScheduleViewModel> GetScheduleById(int scheduleId)
        {
            // Goes through UserSchedules, so a pending refresh flag causes a full refetch before
            // the lookup. An id missing from the list, or a null list, falls back to fetching that
            // single schedule.
            ScheduleViewModel s = (await UserSchedules())?.Find(x => x.ScheduleId == scheduleId);
            if(s == null)
            {
                RalteLor.API.Models.MyModlet.Schedule.Requests.Get request = new RalteLor.API.Models.MyModlet.Schedule.Requests.Get();
                request.ScheduleId = scheduleId;

                RalteLor.API.Models.MyModlet.Schedule.Responses.Get getScheduleResult = await GetSchedule(request);
                return getScheduleResult.Schedule;
            }
            else
            {
                return s;
            }
        }       

        public async Task<APIError> UpdatePetMode(int scheduleId, PetModeViewModel finalPetModeState)
        {            
            GetMobilePreferences prefs = await _appService.UserService.MobilePreferences();
            // Uses the same unit test as UserSchedules. Values shown in Celsius are turned back so
            // the request carries the unit the server's list arrives in.
            if (prefs?.TemperatureUnitType != null && prefs.TemperatureUnitType.ToLower().Contains("c"))
            {
                if(finalPetModeState?.PetSetTemperature != null)
                {
                    // The caller's view model is changed in place, so afterwards its temperatures
                    // hold the converted values. Each is rounded to a whole number and cast to int
                    // first.
                    finalPetModeState.PetSetTemperature = _appService.ConvertToFahrenheit((int)Math.Round((double)finalPetModeState.PetSetTemperature));
                }

                if(finalPetModeState?.UserSetTemperature != null)
                {
                    finalPetModeState.UserSetTemperature = _appService.ConvertToFahrenheit((int)Math.Round((double)finalPetModeState.UserSetTemperature));
                }
            }
            API.Models.MyModlet.Schedule.Requests.PetModeChangeState request = new API.Models.MyModlet.Schedule.Requests.PetModeChangeState();
            request.ScheduleId = scheduleId;
            request.FinalState = finalPetModeState.IsOn;
            request.PetSetTemperature = finalPetModeState.PetSetTemperature;
            request.UserSetTemperature = finalPetModeState.UserSetTemperature;

            RalteLor.API.Models.Common.Responses.APIResponse response = await ChangePetModeState(request);
            // Caches are marked stale only on success; a failed change leaves the cached schedules
            // and device view models as they were.
            if (!response.status.IsError)
            {
                SchedulesNeedUpdating = true;
                _appService.DeviceVMsNeedUpdating = true;
            }

            return response.status;
        }

        public async Task<APIError> CreateSchedule(ScheduleViewModel scheduleViewModel)
        {
            API.Models.MyModlet.Schedule.Requests.Create request = new API.Models.MyModlet.Schedule.Requests.Create();
            // The whole view model goes as the weekly schedule, and nothing here checks or
            // converts its contents or temperatures.
            request.WeeklySchedule = scheduleViewModel;

            APIResponse response = await CreateSchedule(request);

            if (!response.status.IsError)
            {
                SchedulesNeedUpdating = true;
                _appService.DeviceVMsNeedUpdating = true;
            }

            return response.status;
        }

        public async Task<APIError> DeleteScheduleById(int scheduleId)
        {
            API.Models.MyModlet.Schedule.Requests.Delete request = new API.Models.MyModlet.Schedule.Requests.Delete { ScheduleId = scheduleId };

            var response = await DeleteSchedule(request);

            if (!response.status.IsError)
            {
                SchedulesNeedUpdating = true;
                _appService.DeviceVMsNeedUpdating = true;
            }

            return response.status;
        }

        public async Task<APIError> UpdateSchedule(ScheduleViewModel scheduleViewModel)
        {
            API.Models.MyModlet.Schedule.Requests.Update request = new API.Models.MyModlet.Schedule.Requests.Update();
            request.WeeklySchedule = scheduleViewModel;

            APIResponse response = await UpdateSchedule(request);

            if (!response.status.IsError)
            {
                SchedulesNeedUpdating = true;
                _appService.DeviceVMsNeedUpdating = true;
            }

            return response.status;
        }

        public async Task<APIError> UpdateScheduleState(int scheduleId, bool scheduleFinalState)
        {
            API.Models.MyModlet.Schedule.Requests.ChangeState request = new API.Models.MyModlet.Schedule.Requests.ChangeState();
            request.ScheduleId = scheduleId;
            // Carries only the id and the on/off state; the caches are refreshed on success like
            // the other changes.
            request.finalState = scheduleFinalState;

            APIResponse response = await ChangeScheduleState(request);

            if (!response.status.IsError)
            {
                SchedulesNeedUpdating = true;
                _appService.DeviceVMsNeedUpdating = true;
            }

            return response.status;
        }
    }
}
