namespace RalteLor.API.Models.Dalbera.Common.Responses
{
	/// <summary>
	/// Base reply for the Dalbera open API, with errors reported as "errCode" and "errMsg".
	/// </summary>
	public class APIResponse
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("errCode")]
		public int ErrorCode { get; set; }

		[Newtonsoft.Json.JsonProperty("errMsg")]
		public string ErrorMessage { get; set; }

		#endregion Properties

	}
}
