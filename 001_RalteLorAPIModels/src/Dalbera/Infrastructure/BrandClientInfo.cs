/*
 * Client id, secret, app id and service name for one brand's client; none of the four properties
 * has a JSON attribute, so any serialization uses the C# names.
 */
namespace RalteLor.API.Models.Dalbera.Infrastructure
{
	#region Brand Client Info

	public class BrandClientInfo
	{
		#region Properties

		public string ClientId { get; set; }

		public string ClientSecret { get; set; }

		public string AppId { get; set; }

		public string ServiceName { get; set; }
		#endregion Properties
	}

	#endregion Brand Client Info
}
