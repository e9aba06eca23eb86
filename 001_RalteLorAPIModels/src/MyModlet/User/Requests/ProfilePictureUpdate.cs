/*
 * Request carrying a single string under the JSON name "file".
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class ProfilePictureUpdate
	{
		[JsonProperty("file")]
		public string File;
	}
}
