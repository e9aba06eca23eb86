/*
 * Device operations: three list fetches, each paired with a read/write NeedsUpdating flag, plus
 * create, delete, switch and update commands. Most commands report problems through a returned
 * APIError; CreateDevice returns a Create response instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.Device.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.Mobile.Services
{
    public interface IDeviceService
    {
        bool DevicesNeedUpdating { get; set; }
        bool SmartACsNeedUpdating { get; set; }
        bool DeviceTypesNeedUpdating { get; set; }

        Task<List<DeviceTypeViewModel>> DeviceTypes();

        Task<List<DeviceViewModel>> Devices();

        Task<List<SmartACViewModel>> SmartACs();

        Task<APIError> CreateDeviceType(string deviceTypeName);

        Task<Create> CreateDevice(CreateDeviceViewModel device);

        Task<APIError> DeleteDevice(int deviceId);

        Task<APIError> SwitchOn(int deviceId);

        Task<APIError> SwitchOff(int deviceId);

        Task<APIError> UpdateDevice(DeviceViewModel device);

        Task<APIError> UpdateSmartAC(ModletViewModel modlet);

        Task<APIError> OptOutDevice(int deviceId);

        /// <summary>
        /// Takes the device id, the target temperature and the modlet id as plain ints.
        /// </summary>
        Task<APIError> UpdateSmartACSettings(int deviceId, int targetTemperature, int modletId);
    }
}
