/*
 * Role and user id, serialized under their own field names "newRole" and "userId".
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class UserRoleUpdate
	{
		public string newRole;

		public int userId;
	}
}
