// Stand-in for Syncfusion.Licensing: keeps the key the app registers; no key is made and nothing is checked.

namespace Syncfusion.Licensing
{
    /// <summary>
    /// Receives the app's licence key at start-up. The stand-in only keeps the key; every key, and no key, counts as valid.
    /// </summary>
    public class SyncfusionLicenseProvider
    {
        /// <summary>The key last given to <see cref="RegisterLicense"/>, or null when none was given.</summary>
        public static string LicenseKey { get; private set; }

        /// <summary>Keeps the key; nothing is validated.</summary>
        public static void RegisterLicense(string licenseKey)
        {
            LicenseKey = licenseKey;
        }
    }
}
