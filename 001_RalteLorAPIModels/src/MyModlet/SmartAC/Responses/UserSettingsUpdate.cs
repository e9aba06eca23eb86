/*
 * Response adding no fields beyond the shared API response base type.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.SmartAC.Responses
{
	public class UserSettingsUpdate : APIResponse
	{
	}
}
