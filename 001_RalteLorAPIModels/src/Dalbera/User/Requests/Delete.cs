using Newtonsoft.Json;

namespace RalteLor.API.Models.Dalbera.User.Requests
{
	/// <summary>
	/// Request naming the account to delete; it is sent under the "dalberaAccount" key.
	/// </summary>
	public class Delete
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("dalberaAccount")]
		public string DalberaAccount { get; set; }

		#endregion Properties
	}
}
