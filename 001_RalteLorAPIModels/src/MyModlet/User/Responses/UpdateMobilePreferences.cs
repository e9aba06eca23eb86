/*
 * Response with no fields of its own beyond the shared API response.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	public class UpdateMobilePreferences : APIResponse
	{
	}
}
