/*
 * Device listing request that carries the access token in its body.
 */
namespace RalteLor.API.Models.Dalbera.Device.Requests
{
	public class GetAll
	{
		#region Properties
		[Newtonsoft.Json.JsonProperty("access_token")]
		public string AccessToken { get; set; }
		#endregion Properties
	}
}
