/*
 * Empty reply type; unlike the other replies here, it does not derive from APIResponse.
 */
namespace RalteLor.API.Models.BridaTro.DemandResponse.Responses
{
	public class GetAllGroups
	{
	}
}
