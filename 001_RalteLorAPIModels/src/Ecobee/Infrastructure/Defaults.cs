/*
 * Static service name and API base address, both reassignable at runtime because neither is
 * readonly or const.
 */
namespace RalteLor.API.Models.Ecobee.Infrastructure
{
    public static class Defaults
    {
        public static string ServiceName = "Ecobee Service";
        public static string Base_URL = "https://api.ecobee.com";
    }
}
