/*
 * Reply to a switch-off that adds no members to its APIResponse base.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.BridaTro.Device.Responses
{
	public class SwitchOff : APIResponse
	{
	}
}
