/*
 * Device lookup request whose only body is the inherited MacAddresses list.
 */
namespace RalteLor.API.Models.BridaTro.Device.Requests
{
	public class Get : BaseRequest
	{
	}
}
