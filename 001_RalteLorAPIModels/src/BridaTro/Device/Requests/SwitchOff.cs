/*
 * Switch-off request carrying just the inherited MacAddresses list.
 */
namespace RalteLor.API.Models.BridaTro.Device.Requests
{
	public class SwitchOff : BaseRequest
	{
	}
}
