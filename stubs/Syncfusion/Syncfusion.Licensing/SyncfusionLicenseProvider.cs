// Stand-in for Syncfusion.Licensing: keeps the key the app registers and holds no key valid (none is made
// here); the controls still show and work, as an unlicensed app's controls do.

namespace Syncfusion.Licensing
{
    /// <summary>
    /// Receives the app's licence key at start-up. The stand-in keeps the key and counts no key as valid.
    /// </summary>
    public class SyncfusionLicenseProvider
    {
        /// <summary>The key last given to <see cref="RegisterLicense"/>, or null when none was given.</summary>
        public static string LicenseKey { get; private set; }

        /// <summary>Keeps the key; it is never taken as valid.</summary>
        public static void RegisterLicense(string licenseKey)
        {
            LicenseKey = licenseKey;
        }
    }
}
