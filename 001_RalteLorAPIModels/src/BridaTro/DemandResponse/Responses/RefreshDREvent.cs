/*
 * Reply to an event refresh that adds no members to its APIResponse base.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.BridaTro.DemandResponse.Responses
{
	public class RefreshDREvent : APIResponse
	{
	}
}
