/*
 * Response to storing user and vehicle data; it adds no fields to APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.ElectricVehicle.Responses
{
    public class StoreUserVehicleData : APIResponse
    {

    }
}
