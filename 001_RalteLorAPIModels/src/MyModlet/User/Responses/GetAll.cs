/*
 * Response listing user table view models under "users"; the list is null until assigned.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	public class GetAll : APIResponse
	{
		[JsonProperty("users")]
		public List<UserTableViewModel> Users { get; set; }
	}
}
