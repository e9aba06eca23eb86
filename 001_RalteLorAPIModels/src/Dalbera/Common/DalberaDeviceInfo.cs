/*
 * Device info in which the JSON key "alias" fills DeviceName, beside SerialNumber read from
 * "serialNumber".
 */
namespace RalteLor.API.Models.Dalbera.Common
{
	public class DalberaDeviceInfo
	{
	
		#region Properties
		[Newtonsoft.Json.JsonProperty("alias")]
		public string DeviceName { get; set; }

		[Newtonsoft.Json.JsonProperty("serialNumber")]
		public string SerialNumber { get; set; }
	
		#endregion Properties
	}
}
