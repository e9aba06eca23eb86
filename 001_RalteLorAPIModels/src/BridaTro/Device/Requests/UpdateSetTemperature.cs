/*
 * Adds a short TargetTemperature, range -32768 to 32767, to the inherited MacAddresses.
 */
namespace RalteLor.API.Models.BridaTro.Device.Requests
{
	public class UpdateSetTemperature : BaseRequest
	{
		#region Member Variables
		[Newtonsoft.Json.JsonProperty(PropertyName = "targetTemperature")]
		public short TargetTemperature { get; set; }
		#endregion
	}
}
