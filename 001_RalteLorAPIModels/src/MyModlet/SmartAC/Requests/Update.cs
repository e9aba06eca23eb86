/*
 * Request wrapping one modlet update view model under the JSON name "modlet".
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	/// <summary>API Request.</summary>
	public class Update
	{
		[JsonProperty("modlet")]
		public ModletUpdateViewModel Modlet;
	}
}
