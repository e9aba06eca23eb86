/*
 * Request body for creating a demand-response group; both public fields are JsonRequired, so a
 * body missing either key fails to deserialize.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.BridaTro.DemandResponse.Requests
{
	public class CreateDRGroup
	{
		#region Properties
		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty("groupName")]
		public string GroupName;

		[Newtonsoft.Json.JsonRequired]
		[Newtonsoft.Json.JsonProperty("emails")]
		public List<string> Emails;
		#endregion Properties
	}
}
