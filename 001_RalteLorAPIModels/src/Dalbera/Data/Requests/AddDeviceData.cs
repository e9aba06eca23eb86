/*
 * Request that reuses every DeviceData field without adding any.
 */
namespace RalteLor.API.Models.Dalbera.Data.Requests
{
	public class AddDeviceData : DeviceData
	{
	}
}
