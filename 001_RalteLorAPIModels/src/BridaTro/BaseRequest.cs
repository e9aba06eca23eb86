/*
 * Request base holding a MacAddresses list, serialized as "macAddresses", that the device and
 * power-reading requests inherit.
 */
using System.Collections.Generic;

namespace RalteLor.API.Models.BridaTro
{
	public class BaseRequest
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty(PropertyName = "macAddresses")]
		public List<string> MacAddresses;
		#endregion Properties
	}
}
