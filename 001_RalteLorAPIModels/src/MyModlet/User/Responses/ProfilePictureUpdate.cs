using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	/// <summary>API Response.</summary>
	public class ProfilePictureUpdate : APIResponse
	{
	}
}
