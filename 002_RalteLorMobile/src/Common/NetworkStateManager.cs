/*
 * Returns true only when Xamarin.Essentials reports NetworkAccess as Internet; constrained,
 * local-only or absent access all read as false.
 */
using Xamarin.Essentials;

namespace RalteLor.Mobile.Common
{
    public static class NetworkStateManager
    {
        public static bool HasNetworkConnection()
        {
            return (Connectivity.NetworkAccess == NetworkAccess.Internet);
        }
    }
}
