/*
 * Reply to a set-temperature update that adds no members to its APIResponse base.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.BridaTro.Device.Responses
{
	public class UpdateSetTemperature : APIResponse
	{
	}
}
