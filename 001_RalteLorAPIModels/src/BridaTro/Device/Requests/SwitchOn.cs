/*
 * Switch-on request carrying just the inherited MacAddresses list.
 */
namespace RalteLor.API.Models.BridaTro.Device.Requests
{
	public class SwitchOn : BaseRequest
	{
	}
}
