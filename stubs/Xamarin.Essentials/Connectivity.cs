// Stand-in for Xamarin.Essentials (Connectivity only): the package's netstandard build throws, so here the phone
// stand-in sets Connectivity.NetworkAccess through its public static setter; it starts as NetworkAccess.Internet.

namespace Xamarin.Essentials
{
    /// <summary>The phone's network state as the app reads it.</summary>
    public static class Connectivity
    {
        /// <summary>The current network access. Stand-in only: settable by the host; Internet until set.</summary>
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
    }

    /// <summary>Kinds of network access, from none to full Internet.</summary>
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }
}
