/*
 * Declares asynchronous schedule operations: two list reads, a lookup by id, and writes that
 * create, update, delete or change pet mode or on/off state, each write returning an APIError.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Services
{
    public interface IScheduleService
    {
        /// <summary>
        /// A read/write flag declared beside the calls; nothing in this interface ties it to any of
        /// them.
        /// </summary>
        bool SchedulesNeedUpdating { get; set; }

        Task<List<ScheduleViewModel>> DefaultSchedules();
        Task<List<ScheduleViewModel>> UserSchedules();
        Task<ScheduleViewModel> GetScheduleById(int scheduleId);
        /// <summary>
        /// Passes a whole pet-mode view model for one schedule id, not a single flag.
        /// </summary>
        Task<APIError> UpdatePetMode(int scheduleId, PetModeViewModel finalPetModeState);
        Task<APIError> CreateSchedule(ScheduleViewModel scheduleViewModel);
        Task<APIError> DeleteScheduleById(int scheduleId);
        Task<APIError> UpdateSchedule(ScheduleViewModel scheduleViewModel);
        Task<APIError> UpdateScheduleState(int scheduleId, bool scheduleFinalState);
    }
}
