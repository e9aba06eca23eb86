/*
 * Modlet details for a device; Id and ChannelPosition are nullable, so absent keys read as null,
 * while MacAddress is a string.
 */
namespace RalteLor.API.Models.BridaTro.Device
{
	public class Modlet
	{
		#region Member Variables
		[Newtonsoft.Json.JsonProperty("id")]
		public int? Id { get; set; }

		[Newtonsoft.Json.JsonProperty("name")]
		public string Name { get; set; }

		[Newtonsoft.Json.JsonProperty("channelPosition")]
		public int? ChannelPosition { get; set; }

		[Newtonsoft.Json.JsonProperty("macAddress")]
		public string MacAddress { get; set; }
		#endregion Member Variables
	}
}
