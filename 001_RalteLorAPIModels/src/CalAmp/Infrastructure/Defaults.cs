/*
 * Service settings held in public static fields that, lacking const or readonly, any code may
 * reassign.
 */
namespace RalteLor.API.Models.CalAmp.Infrastructure
{
    public static class Defaults
    {
        public static string ServiceName = "CalAmp Service";
        public static string BASE_URL = @"https://connect.calamp.com/connect";
        public static string CLIENT_ID = "YOUR_CALAMP_CLIENT_ID";
    }
}
