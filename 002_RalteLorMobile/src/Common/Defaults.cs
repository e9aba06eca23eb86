/*
 * Base addresses for the auth, rewards, MyModlet API and commissioning endpoints; the
 * commissioning one uses plain HTTP to a numeric private-network address.
 */
namespace RalteLor.Mobile.Common
{
	public static class Defaults
	{
        public static string AuthBaseUrl = "https://auth.service.example";
        public static string RewardsBaseUrl = "https://rewards-dev.service.example";
        public static string MyModletBaseUrl = "https://api.service.example";
        public static string CommissioningBaseUrl = "http://192.168.240.1";
	}
}
