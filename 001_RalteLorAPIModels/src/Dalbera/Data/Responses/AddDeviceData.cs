using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Dalbera.Data.Responses
{
	/// <summary>
	/// This derives from the common APIResponse, not the Dalbera one, so it carries the common error
	/// fields.
	/// </summary>
	public class AddDeviceData : APIResponse
	{
	}
}
