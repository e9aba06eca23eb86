/*
 * Holds base addresses and client settings for the service. It has a QA and a production address
 * for the auth host and another pair for the API host. It also holds a client id, secret and app
 * id triple for each of three service names.
 */
namespace RalteLor.API.Models.Dalbera.Infrastructure
{
	#region Dalbera Defaults

	public static class Defaults
	{
		#region URL Defaults

		/// <summary>
		/// Each entry is a public static field, not const or readonly, so code anywhere can
		/// reassign it and every later reader sees the new value.
		/// </summary>
		public static string QA_CLIENT_AUTH_URL = @"https://airtest.dalbera.com";
		public static string CLIENT_AUTH_URL = @"https://obm.dalbera.com";

		public static string QA_API_URL = @"https://openapitest-global.dalbera.com";
		public static string API_URL = @"https://openapi-global.dalbera.com";

		#endregion URL Defaults

		#region Client Defaults

		public static string CLIENT_ID = "YOUR_CLIENT_ID";
		public static string CLIENT_SECRET = "YOUR_CLIENT_SECRET";
		/// <summary>
		/// The OAuth 2.0 client credentials grant, in which the client authenticates with its own
		/// id and secret rather than a user's.
		/// </summary>
		public static string GRANT_TYPE = "client_credentials";
		public static string DALBERA_SERVICE_NAME = @"Dalbera DR Service";
		public static string TOSHIBA_SERVICE_NAME = @"Toshiba DR Service";
		public static string ARCTIC_KING_SERVICE_NAME = @"Arctic King DR Service";

		public static string DALBERA_CLIENT_ID = "YOUR_DALBERA_CLIENT_ID";
		public static string DALBERA_CLIENT_SECRET = "YOUR_DALBERA_CLIENT_SECRET";
		public static string DALBERA_APP_ID = "YOUR_DALBERA_APP_ID";

		public static string TOSHIBA_CLIENT_ID = "YOUR_TOSHIBA_CLIENT_ID";
		public static string TOSHIBA_CLIENT_SECRET = "YOUR_TOSHIBA_CLIENT_SECRET";
		public static string TOSHIBA_APP_ID = "YOUR_TOSHIBA_APP_ID";

		public static string ARCTIC_KING_CLIENT_ID = "YOUR_ARCTIC_KING_CLIENT_ID";
		public static string ARCTIC_KING_CLIENT_SECRET = "YOUR_ARCTIC_KING_CLIENT_SECRET";
		public static string ARCTIC_KING_APP_ID = "YOUR_ARCTIC_KING_APP_ID";

		#endregion Client Defaults

	}

	#endregion Dalbera Defaults
}
