/*
 * Each field holds its own identifier as text through nameof, so Username is "Username" and
 * MyModletTokenExpires is "MyModletTokenExpires".
 */
namespace RalteLor.Mobile.Common
{
    public static class AppPropertyTypeNames
    {
        public static string Username = nameof(Username);
        public static string Password = nameof(Password);
        public static string MyModletToken = nameof(MyModletToken);
        public static string MyModletTokenExpires = nameof(MyModletTokenExpires);
        public static string ProgramName = nameof(ProgramName);
        public static string RewardsToken = nameof(RewardsToken);
    }
}
