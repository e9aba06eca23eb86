/*
 * User listing reply holding a Users list of DalberaUser entries. Each entry pairs a
 * DalberaAccount with a single MacId, model and brand, plus an email field. GetAllUsers has no
 * APIResponse base, so the list is its only content and the reply carries no error fields.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Dalbera.Common.Responses;

namespace RalteLor.API.Models.Dalbera.User.Responses
{
	public class GetAllUsers
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("users")]
		public List<DalberaUser> Users { get; set; }

		#endregion Properties
	}

	public class DalberaUser
	{
		#region Properties
		
		[Newtonsoft.Json.JsonProperty("salesForceEmail")]
		public string SalesForceEmail { get; set; }
		
		[Newtonsoft.Json.JsonProperty("dalberaAccount")]
		public string DalberaAccount { get; set; }

		[Newtonsoft.Json.JsonProperty("macId")]
		public string MacId { get; set; }

		[Newtonsoft.Json.JsonProperty("model")]
		public string Model { get; set; }

		[Newtonsoft.Json.JsonProperty("brand")]
		public string Brand { get; set; }

		#endregion Properties
	}
}
